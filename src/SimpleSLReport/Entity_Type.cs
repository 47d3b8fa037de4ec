/*
 * Sample entity whose attributes drive the report columns: the DisplayAttribute orders give Id,
 * Name and LastModifiedOn in that sequence, WidthAttribute sets widths of 1, 4 and 4 cm, and
 * XmlAttribute serializes each value as an XML attribute.
 */
namespace SimpleSLReport
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    public class Entity_Type
    {
        private System.DateTime lastModifiedOnField;

        private uint idField;

        private string nameField;

        /// <summary>
        /// With no Display Name set, the caption is looked up under Id and falls back to Id itself.
        /// </summary>
        [Display(AutoGenerateField = true, Order = 0)]
        [XmlAttribute]
        [Width(Width = 1D)]
        public uint Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <summary>
        /// The display Name matches a key in ColumnDescriptions, which supplies the caption.
        /// </summary>
        [Display(AutoGenerateField = true, Order = 1, ResourceType = typeof(ColumnDescriptions), Name = "Name")]
        [Width(Width = 4D)]
        [XmlAttribute]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        [XmlAttribute()]
        [Width(Width = 4d)]
        [Display(AutoGenerateField = true, Order = 2, ResourceType = typeof(ColumnDescriptions), Name = "LastModifiedOn")]
        public System.DateTime LastModifiedOn
        {
            get
            {
                return this.lastModifiedOnField;
            }
            set
            {
                this.lastModifiedOnField = value;
            }
        }
    }
}
