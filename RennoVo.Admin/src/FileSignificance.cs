/*
 * Three file significance levels stored as uint, with Essential as zero.
 */
namespace RennoVo
{
    public enum FileSignificance : uint { Essential, EssentialCurrent, Undesirably }
}
