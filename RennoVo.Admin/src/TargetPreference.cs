/*
 * Target preferences stored as uint, with User as zero and None as the last value.
 */
namespace RennoVo
{
    public enum TargetPreference : uint
    {
        User, Group, None
    }
}
