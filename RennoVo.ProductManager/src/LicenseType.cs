namespace RennoVo.ProductManager
{
    /// <summary>
    /// Kind of licence a product runs under. License.ToXml stores it by its integer value.
    /// </summary>
    public enum LicenseType
    {
        Illegal = 0
    }
}
