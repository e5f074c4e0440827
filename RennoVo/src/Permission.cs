/*
 * Describes one permission by an id, a system id, a PermissionType and a PermissionResult, each
 * offered as a read-write property. Type and Result read back from their fields, while Id and
 * SystemId return an empty string.
 */
using System;

namespace RennoVo
{
    public class Permission
    {
        private object m_Id;
        private PermissionResult m_Result;
        private PermissionType m_Type;
        private object m_SystemId;
        public Permission(string _id, string _systemId, PermissionType _type, PermissionResult _result)
        {

        }

        public string SystemId
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }

        public string Id
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }

        public PermissionType Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                
            }
        }
        public PermissionResult Result
        {
            get
            {
                return m_Result;
            }
            set
            {
                
            }
        }

    }
}
