namespace CoreLib.Licensing
{
    /// <summary>
    /// Message codes (Respuesta.Mensajes.Codigo) of the registration service.
    /// </summary>
    public enum RegistrationMessages
    {
        Succesfully = 0,
    }
}
