/*
 * Defines two enums: a three-step size scale and a template placement kind.
 */
namespace RennoVo
{
    public enum Dimension
    {
        Small,
        Medium,
        Large
    }

    public enum TemplateType
    {
        Inlay,
        Overlay
    }
}
