// Stand-in for SharePoint's lists: each <List ID="guid"> of the data file holds its items as
// <Item ID="n" Field="value" .../>; a field that is not there reads as null. GetItems evaluates the
// CAML <Where> of an SPQuery (And, Or, Eq, with LookupId='TRUE' on "ID;#text" values).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.SharePoint
{
    /// <summary>
    /// Lists are read from the request's XML data file in this stub, where SharePoint reads them
    /// from its content database.
    /// </summary>
    public class SPListCollection
    {
        private readonly SPWeb web;

        internal SPListCollection(SPWeb web)
        {
            this.web = web;
        }

        public SPList this[Guid id]
        {
            get
            {
                var list = web.Data.Root.Elements("List").FirstOrDefault(l => new Guid((string)l.Attribute("ID")) == id);
                if (list == null)
                {
                    throw new ArgumentException("List does not exist: " + id);
                }
                return new SPList(web, list);
            }
        }
    }

    public class SPList
    {
        private readonly SPWeb web;
        private readonly XElement list;

        internal SPList(SPWeb web, XElement list)
        {
            this.web = web;
            this.list = list;
        }

        public SPListItemCollection GetItems(SPQuery query)
        {
            var condition = string.IsNullOrEmpty(query.Query) ? null : XElement.Parse("<Query>" + query.Query + "</Query>").Element("Where").Elements().Single();
            return new SPListItemCollection(list.Elements("Item")
                .Select(i => new SPListItem(this, i))
                .Where(i => condition == null || Matches(condition, i))
                .OrderBy(i => i.ID)
                .ToList());
        }

        public SPListItem GetItemById(int id)
        {
            var item = list.Elements("Item").FirstOrDefault(i => (int)i.Attribute("ID") == id);
            if (item == null)
            {
                throw new ArgumentException("Item does not exist: " + id);
            }
            return new SPListItem(this, item);
        }

        public SPListItem AddItem()
        {
            return new SPListItem(this, new XElement("Item"));
        }

        /// <summary>
        /// Each Update here rewrites the whole data file, and a new item gets the list's highest ID
        /// plus one; SharePoint stores the item in its content database.
        /// </summary>
        internal void Save(XElement item)
        {
            if (item.Parent == null)
            {
                item.SetAttributeValue("ID", list.Elements("Item").Select(i => (int)i.Attribute("ID")).DefaultIfEmpty(0).Max() + 1);
                list.Add(item);
            }
            web.Data.Save(web.Path);
        }

        /// <summary>
        /// Only And, Or and Eq are handled here, and Eq compares text; SharePoint's CAML has more
        /// operators (Neq, Gt, Contains and others) and compares by field type.
        /// </summary>
        private static bool Matches(XElement condition, SPListItem item)
        {
            switch (condition.Name.LocalName)
            {
                case "And":
                    return condition.Elements().All(c => Matches(c, item));
                case "Or":
                    return condition.Elements().Any(c => Matches(c, item));
                case "Eq":
                    var field = condition.Element("FieldRef");
                    var value = item[(string)field.Attribute("Name")] as string;
                    if (value != null && string.Equals((string)field.Attribute("LookupId"), "TRUE", StringComparison.OrdinalIgnoreCase))
                    {
                        value = new SPFieldLookupValue(value).LookupId.ToString();
                    }
                    return value != null && value == condition.Element("Value").Value;
                default:
                    throw new NotSupportedException("CAML element not supported: " + condition.Name);
            }
        }
    }

    public class SPListItem
    {
        private readonly SPList list;
        private readonly XElement item;

        internal SPListItem(SPList list, XElement item)
        {
            this.list = list;
            this.item = item;
        }

        public object this[string field]
        {
            // Every field reads back as a string or null here, whereas SharePoint returns values
            // typed by the field.
            get { return (string)item.Attribute(field); }
            set { item.SetAttributeValue(field, value); }
        }

        public int ID
        {
            get { return (int?)item.Attribute("ID") ?? 0; }
        }

        public string Title
        {
            get { return (string)item.Attribute("Title"); }
        }

        public void Update()
        {
            list.Save(item);
        }
    }

    public class SPListItemCollection : IEnumerable
    {
        private readonly List<SPListItem> items;

        internal SPListItemCollection(List<SPListItem> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public SPListItem this[int index]
        {
            get { return items[index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class SPQuery
    {
        public string Query { get; set; }
    }

    public class SPFieldLookupValue
    {
        public SPFieldLookupValue(string fieldValue)
        {
            int end = fieldValue.IndexOf(";#", StringComparison.Ordinal);
            LookupId = int.Parse(end == -1 ? fieldValue : fieldValue.Substring(0, end));
        }

        public int LookupId { get; private set; }
    }
}
