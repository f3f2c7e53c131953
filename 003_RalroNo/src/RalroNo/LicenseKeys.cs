/*
 * Seven service endpoint addresses and a key string, all compile-time constants. Each caller
 * embeds the literal values, so changing any of them requires rebuilding every assembly that reads
 * them.
 */
namespace RalroNo
{
    public struct LicenseKeys
    {
        public const string LICENSE_ACTIVATION_URL = "http://licensing.example/api/activacionlicenciaasync";
        public const string LICENSE_STATUS_URL = "http://licensing.example/api/licenciaasync";
        public const string REGISTRATION_URL = "http://licensing.example/api/registracionasync";
        public const string VALIDATE_REGISTRATION_URL = "http://licensing.example/api/validaregistracionasync";
        public const string UPDATE_RECORD_URL = "http://licensing.example/api/actualizacionregistroasync";
        public const string RESTORE_QUERY_URL = "http://licensing.example/api/solicitarestauracionasync";
        public const string RESTORE_RESPONSE_URL = "http://licensing.example/api/validarestauracionasync";
        public const string API_KEY = "<API_KEY>";
    }
}
