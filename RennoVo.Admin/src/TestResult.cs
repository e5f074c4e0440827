/*
 * Two test outcomes, and Ok is zero, so an unset result reads Ok.
 */
namespace RennoVo
{
    public enum TestResult { Ok, Failed }
}
