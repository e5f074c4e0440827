namespace RennoVo.Lib.Qrd
{
    /// <summary>
    /// The kinds of knowledge-base resources a resource selector (QRDResourceSelector) offers.
    /// Text is an item of text (HTMLResource); Image, Media and File are file items.
    /// </summary>
    public enum QrdItemType : int
    {
        Image,
        Media,
        Text,
        File
    }
}
