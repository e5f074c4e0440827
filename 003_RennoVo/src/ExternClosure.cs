using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RennoVo
{
    /// <summary>
    /// Pairs a user with how their chat was closed; both values can be changed after construction.
    /// </summary>
    public class ExternClosure
    {
        private ClosureType m_Type;
        private User m_User;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExternClosure(User _user, ClosureType _type)
        {
            // Sets through the property, so any logic added to the setter also applies here.
            this.User = _user;
            this.m_Type = _type;
        }
        
        public User User
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_User;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_User = value;
            }
        }
        
        public ClosureType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.m_Type = value;
            }
        }
    }
}
