/* Stand-in for KAccessCSAPI.dll, the certificate sign-in (SSO token) module the
 * ELMETRO e-Form Agent imports (fnGetToken, fnLogOut) and the Elmetro.Di.Api
 * stand-in's DocService.userToken calls (fnLogin). Built as libKAccessCSAPI.so,
 * which Mono loads for "KAccessCSAPI.dll". The token lives in this process only. */
#include <stdio.h>
#include <string.h>

static char g_token[128] = "";

/* Signs in as institution ykiho (8 digits). Returns 0, or -1 for a bad code. */
int fnLogin(const char *ykiho)
{
    int i;
    if (ykiho == NULL || strlen(ykiho) != 8)
    {
        return -1;
    }
    for (i = 0; i < 8; i++)
    {
        if (ykiho[i] < '0' || ykiho[i] > '9')
        {
            return -1;
        }
    }
    snprintf(g_token, sizeof(g_token), "tokenv1;ElmetroOrganNo%s;stand-in", ykiho);
    return 0;
}

/* Writes the token ("" when signed out) into buf; returns its length. */
int fnGetToken(char *buf)
{
    if (buf == NULL)
    {
        return -1;
    }
    strcpy(buf, g_token);
    return (int)strlen(g_token);
}

/* Signs out. Returns 0. */
int fnLogOut(void)
{
    g_token[0] = '\0';
    return 0;
}
