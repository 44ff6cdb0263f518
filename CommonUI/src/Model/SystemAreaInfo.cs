/*
 * Holds one area record as private fields, each exposed through a property that stores and returns
 * the value unchanged. No setter validates, trims or converts its input, and no property depends
 * on another. Any consistency between values, such as bounds against the centre or a parent ID
 * against an existing area, is left to the code that fills the object.
 */
namespace CommonUI.Model
{
    using FlexGUI.Common;
    using System;

    public class SystemAreaInfo : DataCurrency
    {
        /// <summary>
        /// No field has an initialiser, so a new instance holds 0 for the IDs, coordinates and
        /// AreaType. It holds null for each string and DateTime.MinValue for both timestamps until
        /// they are set.
        /// </summary>
        private long areaID;
        private string areaChnName;
        private string classCode;
        private string areaEngName;
        private string postalcode;
        private string areaNumber;
        /// <summary>
        /// The four bounds are decimals accepted as given; nothing checks that LonMin is below
        /// LonMax or LatMin below LatMax.
        /// </summary>
        private decimal lonMax;
        private decimal latMax;
        private decimal lonMin;
        private decimal latMin;
        private decimal centerX;
        private decimal centerY;
        private string flag;
        private long createManID;
        private DateTime createTime;
        private long modifyManID;
        private DateTime modifyTime;
        private long parentAreaID;
        private int areaType;

        /// <summary>
        /// The setter stores any value, so uniqueness or a non-zero ID is up to whoever fills the
        /// object.
        /// </summary>
        public long AreaID
        {
            get
            {
                return this.areaID;
            }
            set
            {
                this.areaID = value;
            }
        }

        /// <summary>
        /// ParentAreaID is a plain long and is not checked against any AreaID; an unset parent
        /// reads as 0.
        /// </summary>
        public long ParentAreaID
        {
            get { return this.parentAreaID; }
            set { this.parentAreaID = value; }
        }
        /// <summary>
        /// AreaType is an int with no range checked here.
        /// </summary>
        public int AreaType
        {
            get { return this.areaType; }
            set { this.areaType = value; }
        }
        public string AreaChnName
        {
            get
            {
                return this.areaChnName;
            }
            set
            {
                this.areaChnName = value;
            }
        }

        /// <summary>
        /// ClassCode is kept exactly as given, including null or surrounding spaces.
        /// </summary>
        public string ClassCode
        {
            get
            {
                return this.classCode;
            }
            set
            {
                this.classCode = value;
            }
        }

        public string AreaEngName
        {
            get
            {
                return this.areaEngName;
            }
            set
            {
                this.areaEngName = value;
            }
        }

        public string Postalcode
        {
            get
            {
                return this.postalcode;
            }
            set
            {
                this.postalcode = value;
            }
        }

        public string AreaNumber
        {
            get
            {
                return this.areaNumber;
            }
            set
            {
                this.areaNumber = value;
            }
        }

        public decimal LonMax
        {
            get
            {
                return this.lonMax;
            }
            set
            {
                this.lonMax = value;
            }
        }

        public decimal LatMax
        {
            get
            {
                return this.latMax;
            }
            set
            {
                this.latMax = value;
            }
        }

        public decimal LonMin
        {
            get
            {
                return this.lonMin;
            }
            set
            {
                this.lonMin = value;
            }
        }

        public decimal LatMin
        {
            get
            {
                return this.latMin;
            }
            set
            {
                this.latMin = value;
            }
        }

        /// <summary>
        /// CenterX and CenterY are not derived from the bounds; changing LonMin or LatMax leaves
        /// them as they were.
        /// </summary>
        public decimal CenterX
        {
            get
            {
                return this.centerX;
            }
            set
            {
                this.centerX = value;
            }
        }

        public decimal CenterY
        {
            get
            {
                return this.centerY;
            }
            set
            {
                this.centerY = value;
            }
        }

        /// <summary>
        /// Flag is a free string, and no set of allowed values is enforced here.
        /// </summary>
        public string Flag
        {
            get
            {
                return this.flag;
            }
            set
            {
                this.flag = value;
            }
        }

        /// <summary>
        /// CreateManID and ModifyManID are independent longs; setting one never updates the other.
        /// </summary>
        public long CreateManID
        {
            get
            {
                return this.createManID;
            }
            set
            {
                this.createManID = value;
            }
        }

        /// <summary>
        /// CreateTime and ModifyTime are never set automatically on creation or change; each stays
        /// DateTime.MinValue until it is assigned.
        /// </summary>
        public System.DateTime CreateTime
        {
            get
            {
                return this.createTime;
            }
            set
            {
                this.createTime = value;
            }
        }

        public long ModifyManID
        {
            get
            {
                return this.modifyManID;
            }
            set
            {
                this.modifyManID = value;
            }
        }

        public System.DateTime ModifyTime
        {
            get
            {
                return this.modifyTime;
            }
            set
            {
                this.modifyTime = value;
            }
        }
    }
}
