/*
 * Two data provider kinds, and Database, as zero, is the default value.
 */
namespace RennoVo
{
    public enum DataProviderType { Database, FileBased }
}
