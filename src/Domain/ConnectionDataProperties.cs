/*
 * Copies a fixed list of named properties by reflection between a view model of type T and a
 * dynamic bag keyed by property name, and checks that required string properties are filled. Every
 * method looks up each name on the runtime type and throws ApplicationException when the type has
 * no such property.
 */
using System;
using System.Reflection;


namespace CalveRel.Domain
{
    public class ConnectionDataProperties<T>
    {
        readonly string[] PROPERTIES;

        public ConnectionDataProperties(string[] properties)
        {
            if (properties == null) throw new ArgumentNullException("properties");
            PROPERTIES = properties;
        }

        /// <summary>
        /// Returns false at the first non-password string property that the hook marks required and
        /// whose value is null or empty. Other property types are not checked, and an empty list
        /// gives true.
        /// </summary>
        public bool AreAllStringsSet(T viewModel)
        {
            var type = viewModel.GetType();
            foreach (var s in PROPERTIES)
            {
                var property = type.GetProperty(s);
                if (property == null) throw new ApplicationException("Invalid property " + s + " for " + type.Name);
                if (property.PropertyType==typeof(string) && !IsPasswordProperty(property.Name) &&
                    IsStringPropertyRequired(property.Name, viewModel) && string.IsNullOrEmpty((string) property.GetValue(viewModel,new object[0]))) return false;
            }
            return true;
        }

        public void CopyViewModelIntoDataBug(T viewModel, dynamic dataBag)
        {
            var type = viewModel.GetType();
            foreach (var s in PROPERTIES)
            {
                var property = type.GetProperty(s);
                if (property == null) throw new ApplicationException("Invalid property " + s + " for " + type.Name);
                dataBag[s] = property.GetValue(viewModel, new object[0]);
            }
        }
        public void CopyDataBugToViewModel(T viewModel,dynamic dataBag)
        {
            var type = viewModel.GetType();
            foreach (var s in PROPERTIES)
            {
                var property = type.GetProperty(s);
                if (property == null) throw new ApplicationException("Invalid property " + s + " for " + type.Name);
                object value = null ;
                
                // Properties whose names are missing from the bag keep their current values.
                if (dataBag.TryGetValue(s, out value))
                {
                    property.SetValue(viewModel,value,new object[0]);
                }
            }
        }

        /// <summary>
        /// Override to make a string property optional; by default every listed string is required.
        /// </summary>
        protected virtual bool IsStringPropertyRequired(string checkingProperty, T viewModel)
        {
            return true;
        }

        bool IsPasswordProperty(string propertyName)
        {
            return propertyName.ToLower().Contains("password");
        }
    }
}
