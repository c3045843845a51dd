/*
 * Holds one geocoding result as read by XmlSerializer. Repeated type and address_component
 * elements become arrays, and geometry maps the nested location and viewport. The three m-prefixed
 * fields stay null until parse is called after deserialization. parse then scans the address
 * components to fill mBunji, mDong and mBuilding from the components that match.
 */
using System;
using System.Xml.Serialization;

namespace gps.google
{
    [Serializable]
    [XmlRoot("result")]
    public class GeocodeResult
    {
        /// <summary>
        /// As public fields, these are also read and written by XmlSerializer as elements of the
        /// same names.
        /// </summary>
        public string mBuilding = null;
        public string mBunji = null;
        public string mDong = null;

        [XmlElement("type")]
        public string[] type;
        public string formatted_address;
        [XmlElement("address_component")]
        public GeocodeAddressComponent[] address_components;
        public gggeometry geometry;

        public GeocodeResult()
        {

        }


        /// <summary>
        /// Every component is checked for both cases, so when several match, the last one wins. A
        /// single component can set mBunji and the building fields at once.
        /// </summary>
        public void parse()
        {
            if (this.address_components != null)
            {
                foreach (var a in this.address_components)
                {
                    if(checkStreet(a))
                    {
                        mBunji = a.short_name;
                    }

                    if(checkBuilding(a))
                    {
                        parseBuilding(a);
                    }
                }
            }
            
            
        }


        private bool checkStreet(GeocodeAddressComponent g)
        {
            if(g != null && g.types != null)
            {
                foreach (String a in g.types)
                {
                    // The comparison is exact and case-sensitive.
                    if (a == "street_address")
                    {
                        return true;
                    }
                   
                }
            }

            return false;
        }


        private bool checkBuilding(GeocodeAddressComponent g)
        {

            if (g != null && g.types != null)
            {
                // premise counts only when it is the sole type, while establishment counts
                // wherever it appears in the list.
                if (g.types.Length == 1 && g.types[0] == "premise")
                {
                    return true;
                }

                
                foreach (String a in g.types)
                {
                    if (a == "establishment")
                    {
                        return true;
                    }

                }
            }

            return false;
        }


        /// <summary>
        /// Example: 101 Tower A splits into 101, Tower and A. 101 parses as a positive number, so
        /// mDong is 101 and mBuilding is Tower A. Tower alone, 0 Tower or A Tower fall through,
        /// keeping the whole name as mBuilding with mDong null.
        /// </summary>
        private void parseBuilding(GeocodeAddressComponent g)
        {
            Int32 i = 0;
            if (g != null && g.short_name != null)
            {
                String[] dongBuilding = g.short_name.Split(' ');
                if(dongBuilding != null && dongBuilding.Length > 1)
                {
                    try
                    {
                        i = Int32.Parse(dongBuilding[0]);
                    }
                    catch (Exception)
                    {

                    }

                    // A failed parse leaves i at 0, so a non-numeric first word is treated the
                    // same as zero or a negative number.
                    if (i > 0)
                    {
                        mDong = dongBuilding[0];
                        // Only the leading word and the space after it are cut off.
                        mBuilding = g.short_name.Substring(dongBuilding[0].Length + 1);
                        return;
                    }
                }

                mBuilding = g.short_name;
                mDong = null;
               
                
          
            }
        }

        [Serializable]
        public class gggeometry
        {
            public gglocation location;
            public String location_type;
            public ggviewport viewport;


            [Serializable]
            public class gglocation
            {
                public double lat;
                public double lng;
            }

            [Serializable]
            public class ggviewport
            {
                public ggsouthwest southwest;
                public ggnortheast northeast;

                [Serializable]
                public class ggsouthwest
                {
                    public double lat;
                    public double lng;

                }

                [Serializable]
                public class ggnortheast
                {
                    public double lat;
                    public double lng;

                }


            }

        }
    }





}
