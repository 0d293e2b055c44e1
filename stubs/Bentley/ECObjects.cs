// Host stand-in: the CAD host's item types (Bentley.ECObjects, Bentley.DgnPlatformNET.DgnEC), only
// the members the add-in calls. An item-type library is a schema, an item type a class, and an
// item-type instance on an element holds one text value per property of its item type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Bentley.DgnPlatformNET.Elements;
using Bentley.ECObjects.Instance;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Schema
{
    public interface IECSchema
    {
        IECClass[] GetClasses();
    }

    public interface IECClass
    {
        IEnumerable<IECProperty> Properties(bool includeBaseProperties);
    }

    public interface IECProperty
    {
        string Name { get; }
    }

    internal class ItemTypeLibrary : IECSchema
    {
        internal readonly List<ItemType> ItemTypes = new List<ItemType>();

        internal ItemTypeLibrary(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IECClass[] GetClasses() => ItemTypes.ToArray();
    }

    internal class ItemType : IECClass
    {
        internal readonly List<IECProperty> PropertyList = new List<IECProperty>();

        internal ItemType(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public IEnumerable<IECProperty> Properties(bool includeBaseProperties) => PropertyList;
    }

    internal class ItemTypeProperty : IECProperty
    {
        internal ItemTypeProperty(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Bentley.ECObjects.Instance
{
    public interface IECPropertyValue
    {
        IECProperty Property { get; }

        string AccessString { get; }

        string StringValue { get; }

        /// <summary>
        /// Throws when the value is not a number.
        /// </summary>
        double DoubleValue { get; }

        bool TryGetDoubleValue(out double value);
    }

    internal class ItemTypePropertyValue : IECPropertyValue
    {
        internal ItemTypePropertyValue(IECProperty property, string value)
        {
            Property = property;
            StringValue = value;
        }

        public IECProperty Property { get; }

        public string AccessString => Property.Name;

        public string StringValue { get; }

        public double DoubleValue => double.Parse(StringValue, CultureInfo.InvariantCulture);

        public bool TryGetDoubleValue(out double value)
        {
            return double.TryParse(StringValue, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}

namespace Bentley.DgnPlatformNET.DgnEC
{
    public enum ECQueryProcessFlags
    {
        SearchAllClasses
    }

    public interface IDgnECInstance : IEnumerable<IECPropertyValue>
    {
        Element Element { get; }

        /// <summary>
        /// The value of the named property, or null when the instance has no such property.
        /// </summary>
        IECPropertyValue GetPropertyValue(string propertyName);
    }

    internal class ItemTypeInstance : IDgnECInstance
    {
        private readonly List<IECPropertyValue> values;

        /// <summary>
        /// Properties without a given value hold empty text.
        /// </summary>
        internal ItemTypeInstance(Element element, ItemTypeLibrary library, ItemType itemType, IDictionary<string, string> givenValues)
        {
            Element = element;
            Library = library;
            values = itemType.Properties(true)
                .Select(p => (IECPropertyValue)new ItemTypePropertyValue(p, givenValues.TryGetValue(p.Name, out var v) ? v : string.Empty))
                .ToList();
        }

        public Element Element { get; }

        internal ItemTypeLibrary Library { get; }

        public IECPropertyValue GetPropertyValue(string propertyName) => values.FirstOrDefault(v => v.AccessString == propertyName);

        public IEnumerator<IECPropertyValue> GetEnumerator() => values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DgnECManager
    {
        public static DgnECManager Manager { get; } = new DgnECManager();

        /// <summary>
        /// The item-type instances attached to the element.
        /// </summary>
        public IEnumerable<IDgnECInstance> GetElementProperties(Element element, ECQueryProcessFlags flags)
        {
            return element.Instances;
        }
    }
}
