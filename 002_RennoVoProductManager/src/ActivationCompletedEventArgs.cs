using System;

namespace RennoVo.ProductManager
{
    /// <summary>
    /// Raised by LicenseActivator when an activation call has ended.
    /// </summary>
    public class ActivationCompletedEventArgs : EventArgs
    {
    }
}
