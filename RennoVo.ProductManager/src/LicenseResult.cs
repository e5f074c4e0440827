namespace RennoVo.ProductManager
{
    /// <summary>
    /// Outcome of a licence check, telling the host what to do next.
    /// </summary>
    public enum LicenseResult
    {
        ShowError = 0
    }
}
