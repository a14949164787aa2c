/*
 * Holds a server reply whose Data array may be absent; LenOfData then gives 0.
 */
namespace Elmetro.Di.Agent.Model.Response
{
    /// <summary>
    ///     서버 응답 {"Data":[...]}
    /// </summary>
    public class JsonResponse
    {
        public MasterDataJson[] Data { get; set; }

        public int LenOfData()
        {
            return Data == null ? 0 : Data.Length;
        }
    }
}
