/*
 * Defines the column description used by report builders and a base class that derives columns by
 * reflection over an entity type. GetColumns either follows a caller-supplied map of column keys
 * to captions, keeping the map's enumeration order, or collects every property whose
 * DisplayAttribute sets AutoGenerateField and sorts those by display order. Captions fall back to
 * the ColumnDescriptions resources, widths come from WidthAttribute, and values are read from one
 * optional entity through GetValue.
 */
namespace SimpleSLReport
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.Reflection;
    using System.Resources;
    using Stimulsoft.Report;
    using Stimulsoft.Report.Components;
    using Stimulsoft.Base.Drawing;
    using System;
    
    /// <summary>
    /// Описание столбца:
    /// Order - порядок в таблице
    /// Width - ширина в сантиметрах
    /// Name - имя столбца
    /// UIName - имя, которое будет выводиться на экран
    /// Value - значение свойства объекта
    /// </summary>
    public struct HeaderInfo
    {
        /// <summary>
        /// Порядковый номер.
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// Ширина столбца, см.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Имя столбца.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Имя заголовка.
        /// </summary>
        public string UIName { get; set; }

        /// <summary>
        /// Значение.
        /// </summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Subclasses turn a data object, optional extra objects and an optional column map into a
    /// report, building their column list with GetColumns.
    /// </summary>
    public abstract class BasicPrintingModel
    {
        /// <summary>
        /// Создает отчет.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="addObs"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        public abstract StiReport CreateReport(object o, object[] addObs, Dictionary<string, string> columns);

        /// <summary>
        /// Получает список колонок.
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="type"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        protected List<HeaderInfo> GetColumns(Entity_Type entityType, Type type, Dictionary<string, string> columns)
        {
            // A supplied entity's runtime type replaces the type argument, so properties and
            // values are read from the same type.
            if (entityType != null)
            {
                type = entityType.GetType();
            }

            List<HeaderInfo> hs = new List<HeaderInfo>();
            ResourceManager rm = new ResourceManager(typeof(ColumnDescriptions));

            // Map keys are column names, possibly dotted, and values are captions; a null or empty
            // caption means the key is looked up in the resources. Headers keep the map's order
            // and their Order stays 0.
            if (columns != null)
            {

                foreach (var keyValuePair in columns)
                {
                    // Only the part before the first dot must name a public property: key
                    // Name.Length checks for a property Name, while the header keeps the name
                    // Name.Length.
                    var prop = type.GetProperty(keyValuePair.Key.Split('.')[0]);

                    if (prop == null)
                    {
                        throw new Exception("Nieprawidłowa nazwa kolumny");
                    }
                    HeaderInfo hi = new HeaderInfo();

                    hi.Name = keyValuePair.Key;
                    hi.UIName = string.IsNullOrEmpty(keyValuePair.Value)
                                    ? rm.GetString(keyValuePair.Key)
                                    : keyValuePair.Value;
                    hi.Value = GetValue(entityType, prop);
                    var at = prop.GetCustomAttributes(typeof(WidthAttribute), true);
                    if (at.Length > 0)
                    {
                        var wi = (WidthAttribute)at[0];
                        // Without a WidthAttribute, Width stays 0, which ListPrintingModel treats
                        // as a request for the default width.
                        hi.Width = wi.Width;
                    }

                    hs.Add(hi);
                }
            }
            else
            {
                PropertyInfo[] infs = type.GetProperties();
                foreach (var prop in infs)
                {
                    var at = prop.GetCustomAttributes(typeof(DisplayAttribute), true);
                    if (at.Length > 0)
                    {
                        var di = (DisplayAttribute)at[0];
                        if (di != null && di.AutoGenerateField)
                        {
                            HeaderInfo hi = new HeaderInfo();

                            // A property with no display order gets int.MaxValue - 1, so it sorts
                            // after every ordered one; for Entity_Type the orders 0, 1 and 2 give
                            // Id, Name, LastModifiedOn.
                            hi.Order = di.GetOrder() ?? int.MaxValue - 1;
                            hi.Name = di.Name ?? prop.Name;
                            // The caption is the resource string for the display name, or for the
                            // property name, falling back to the property name when the resources
                            // have no entry.
                            hi.UIName = rm.GetString(di.Name ?? prop.Name) ?? prop.Name;
                            hi.Value = GetValue(entityType, prop);
                            at = prop.GetCustomAttributes(typeof(WidthAttribute), true);
                            if (at.Length > 0)
                            {
                                var wi = (WidthAttribute)at[0];
                                hi.Width = wi.Width;
                            }

                            hs.Add(hi);
                        }
                    }
                }

                // OrderBy is stable, so headers with equal Order keep the order reflection
                // returned them in.
                hs = hs.OrderBy(h => h.Order).ToList();
            }

            return hs;
        }

        /// <summary>
        /// Returns the property's value as text for one entity: null when no entity is given, the
        /// Name of a nested Entity_Type, otherwise ToString, with a null value staying null.
        /// </summary>
        private string GetValue(Entity_Type et, PropertyInfo pi)
        {
            if (et == null)
            {
                return null;
            }
            
            object o = pi.GetValue(et, null);

            string s;

            if (o is Entity_Type)
            {
                s = ((Entity_Type)o).Name;
            }
            else
            {
                s = o != null ? o.ToString() : null;
            }
            
            return s;
        }
    }
}
