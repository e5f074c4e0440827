using System;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// It carries no message or data; the type alone signals the failure.
    /// </summary>
    public class InvalidLicenseFileException : Exception
    {
    }
}
