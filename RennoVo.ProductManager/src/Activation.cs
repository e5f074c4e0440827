namespace RennoVo.ProductManager
{
    /// <summary>
    /// The activation state of this installation, shared by the activation panels.
    /// </summary>
    public class Activation
    {
        private static Activation m_ActivationInstance;

        private License m_License;

        private Activation()
        {
            this.m_License = new License();
        }

        public static Activation ActivationInstance
        {
            get
            {
                if (Activation.m_ActivationInstance == null)
                    Activation.m_ActivationInstance = new Activation();
                return Activation.m_ActivationInstance;
            }
        }

        /// <summary>
        /// Reads the local licence only; the activation server is not asked. The key is the one
        /// the local licence holds, empty when there is none.
        /// </summary>
        public ActivationInfo CheckActivation()
        {
            return new ActivationInfo(this.m_License.LicenseKey);
        }
    }
}
