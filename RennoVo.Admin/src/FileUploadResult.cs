/*
 * Upload outcomes stored as uint, and Skipped is zero, so an unset result reads Skipped.
 */
namespace RennoVo
{
    public enum FileUploadResult : uint { Skipped, Succeeded, Canceled, Error }
}
