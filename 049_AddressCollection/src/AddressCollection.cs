/*
 * Holds postal address records and a typed list of them. CustomAddress keeps the fields and copies
 * them from another instance, Address exposes all but the suite as read-write properties, and
 * AddressCollection stores Address objects in the list that CollectionBase manages.
 */
using System;
using System.Collections;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace AddressCollection
{
    public class CustomAddress
    {
        protected string m_id;
        protected string m_city;
        protected string m_country;
        protected string m_postalCode;
        protected string m_state;
        protected string m_streetAddress1;
        protected string m_streetAddress2;
        protected string m_suite;

        /// <summary>
        /// Copies each field, including m_suite, which Address exposes no property for; a null
        /// argument leaves this object unchanged.
        /// </summary>
        public void Copy(CustomAddress address)
        {
            if(address!=null)
            {
                m_id=address.m_id;
                m_city=address.m_city;
                m_country=address.m_country;
                m_postalCode=address.m_postalCode;
                m_state=address.m_state;
                m_streetAddress1=address.m_streetAddress1;
                m_streetAddress2=address.m_streetAddress2;
                m_suite=address.m_suite;
            }
        }
        public CustomAddress() {}
    }

    public class Address:CustomAddress
    {
        public Address(){}

        public String Country {set{m_country=value;}get{return m_country;}}
        public String Id {set{m_id=value;}get{return m_id;}}
        public String PostalCode {set{m_postalCode=value;}get{return m_postalCode;}}
        public String State {set{m_state=value;}get{return m_state;}}
        public String City {set{m_city=value;}get{return m_city;}}
        public String StreetAddress1 {set{m_streetAddress1=value;}get{return m_streetAddress1;}}
        public String StreetAddress2 {set{m_streetAddress2=value;}get{return m_streetAddress2;}}
    }

	public class AddressCollection: System.Collections.CollectionBase
    {
        public AddressCollection(){}

        public virtual int Add(Address value)
        {
            // Goes through InnerList, so CollectionBase's OnInsert and OnValidate hooks are
            // skipped, unlike SetItem, which uses List; returns the new item's index.
            return InnerList.Add(value);
        }
        /// <summary>
        /// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public Address GetItem(int index) {return (Address)List[index];}
        public void SetItem(int index,Address value) { List[index]=value; }

        [STAThread]
		static void Main(string[] args)
        {
        }
	}
}
