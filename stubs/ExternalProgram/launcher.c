/*
 * Stand-in for the outside programs the ELMETRO e-Form Agent starts from its folder and
 * looks up by process name (ElmetroBroker.exe, Elmetro.Di.FileUpload.exe), installed under
 * those names. A native program, so that the running process carries the program's name
 * (under Mono every managed program is named mono-sgen).
 * It shows its window through ExternalProgram.exe beside it and ends with it; the window
 * ends too when this process is killed.
 */
#include <libgen.h>
#include <signal.h>
#include <stdio.h>
#include <string.h>
#include <sys/prctl.h>
#include <sys/wait.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char self[4096], dir[4096], name[4096], window[4200];
    ssize_t len = readlink("/proc/self/exe", self, sizeof self - 1);
    if (len < 0)
        return 1;
    self[len] = 0;
    strcpy(dir, self);
    strcpy(name, basename(self));
    char *ext = strrchr(name, '.');
    if (ext != NULL)
        *ext = 0;
    snprintf(window, sizeof window, "%s/ExternalProgram.exe", dirname(dir));

    pid_t pid = fork();
    if (pid == 0)
    {
        char *args[argc + 3];
        args[0] = "mono";
        args[1] = window;
        args[2] = name;
        for (int i = 1; i < argc; i++)
            args[i + 2] = argv[i];
        args[argc + 2] = NULL;
        prctl(PR_SET_PDEATHSIG, SIGTERM);
        execvp("mono", args);
        _exit(127);
    }
    int status = 0;
    waitpid(pid, &status, 0);
    return WIFEXITED(status) ? WEXITSTATUS(status) : 1;
}
