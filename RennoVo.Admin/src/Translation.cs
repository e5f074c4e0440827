namespace RennoVo
{
    /// <summary>
    /// A server's texts in one language, as the translations editor hands them back; a profile
    /// keeps them as text by language.
    /// </summary>
    public class Translation
    {
        public string IsoTwoLetter { get; set; }
        public string Text { get; set; }

        public static implicit operator string(Translation _translation)
        {
            return _translation.Text;
        }
    }
}
