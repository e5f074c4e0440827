/*
 * Holds an IPv4-style address as a list of integer octets, either given as four integers or parsed
 * from dotted text. In that text a "*" part marks the address as a wildcard (IsJoker) and adds no
 * octet. Equality and hashing both go through ToString, so two addresses with the same dotted
 * octets are equal whatever their IsJoker flag.
 */
using System;
using System.Collections.Generic;

namespace RennoVo
{
	public class IpAddress
	{
		private bool m_IsJoker = false;
		private object m_Octets;

        public IpAddress(int _firstOctet, int _secondOctet, int _thirdOctet, int _fourthOctet)
		{
            this.m_Octets = new List<int>();

			this.Octets.Add(_firstOctet);
			this.Octets.Add(_secondOctet);
			this.Octets.Add(_thirdOctet);
			this.Octets.Add(_fourthOctet);
		}

		public IpAddress(string _ip)
		{
            this.m_Octets = new List<int>();

			this.Parse(_ip);
		}

		#region Properties

        public List<int> Octets
		{
			get
			{
                return ((List<int>)m_Octets);
			}

			set
			{
                this.m_Octets = value;
			}
		}

		public bool IsJoker
		{
            get
            {
                return this.m_IsJoker;
            }

            set
            {
                this.m_IsJoker = value;
            }
		}

		#endregion
		#region Methods

		public static bool TryParse(string _ip, out IpAddress _ipAddress)
		{
			// Any exception from construction, including a null string failing in Split, gives
			// false and a null address.
			try
			{
				_ipAddress = new IpAddress(_ip);
				return true;
			}
			catch (Exception)
			{
				_ipAddress = null;
				return false;
			}
		}

		public static bool TryParse(string _ip)
		{
			try
			{
				new IpAddress(_ip);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void Parse(string _ip)
		{
            this.m_IsJoker = false;

            // RemoveEmptyEntries drops empty parts, so "1..2.3.4" still yields four parts.
            string[] _octets = _ip.Split(".".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

            // Any count other than four is no address and is rejected.
            if (_octets.Length == 4)
            {
                for (int i = 0; i < _octets.Length; i++)
                {
                    // For example, "10.0.0.*" sets IsJoker and leaves Octets as [10, 0, 0], whose
                    // ToString is "10.0.0".
                    if (_octets[i].Trim().Equals("*"))
                    {
                        this.IsJoker = true;
                    }
                    else if (!_octets[i].Trim().Equals(""))
                    {
                        // A non-numeric part makes Convert.ToInt32 throw FormatException, which
                        // both TryParse overloads catch.
                        this.Octets.Add(Convert.ToInt32(_octets[i]));
                    }
                }
            }
            else
            {
                throw new FormatException(_ip);
            }
		}

        public override bool Equals(object obj)
        {
            return obj != null && this.ToString().Equals(obj.ToString());
        }

        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }

        public override string ToString()
        {
            string _ipString = "";

            int count = 0;
            foreach (int _octet in Octets)
            {
                _ipString += _octet.ToString() + (++count == Octets.Count ? "" : ".");
            }

            return _ipString;
        }
		#endregion
	}
}
