/*
 * Lists the two banner kinds, User and Template, numbered zero and one.
 */
namespace RennoVo
{
    public enum BannerType
    {
        User,
        Template
    }
}
