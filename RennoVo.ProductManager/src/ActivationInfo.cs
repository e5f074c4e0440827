namespace RennoVo.ProductManager
{
    /// <summary>
    /// Result of Activation.CheckActivation.
    /// </summary>
    public class ActivationInfo
    {
        private string m_Key;

        public ActivationInfo(string _Key)
        {
            this.m_Key = _Key;
        }

        public string Key
        {
            get
            {
                return this.m_Key;
            }
        }
    }
}
