using Grasshopper.Kernel;
using VeltaLio.GHGoo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Grasshopper.Kernel.Parameters;
using Grasshopper;
using Grasshopper.Kernel.Types;

namespace VeltaLio.Components
{
    public abstract class GH_ApiModelComponentBase : GH_Component, IGH_VariableParameterComponent
    {
        protected Type dataType = null;
        protected bool parametersSet = false;
        public GH_ApiModelComponentBase(string name, string nickname, string description)
            : base(name, nickname, description,
                "IDEA StatiCa", " App Common")
        {
        }
        public override GH_Exposure Exposure => GH_Exposure.septenary;
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddGenericParameter("Object", "O", "Input object to be deconstructed", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }
        protected override void SolveInstance(IGH_DataAccess DA)
        {
        }
        public override Guid ComponentGuid => new Guid("{4072c00d-f9b4-40a1-9b5e-c769ca859034}");
        protected override Bitmap Icon => Properties.Resources.IDEALogo_24;
        public bool CanInsertParameter(GH_ParameterSide side, int index)
        {
            return false;
        }
        public bool CanRemoveParameter(GH_ParameterSide side, int index)
        {
            return false;
        }
        public IGH_Param CreateParameter(GH_ParameterSide side, int index)
        {
            return new Param_GenericObject();
        }
        public bool DestroyParameter(GH_ParameterSide side, int index)
        {
            return true;
        }
        public void VariableParameterMaintenance() { }
        protected void SetInputAndOutputParameters(Type itemType, ParamCreationSettings inputSettings, ParamCreationSettings outputSettings, bool recompute)
        {
            var propertyInfos = itemType.GetProperties();
            if(inputSettings.Create)
                RegisterInputParameters(propertyInfos, inputSettings.StartIndex);
            if (outputSettings.Create)
                RegisterOutputParameters(propertyInfos, outputSettings.StartIndex);

            Params.OnParametersChanged();
            VariableParameterMaintenance();
            ExpireSolution(recompute);

        }

        protected abstract ParamCreationSettings InputSettings { get; }
        protected abstract ParamCreationSettings OutputSettings { get; }

        private void RegisterInputParameters(PropertyInfo[] propertyInfos, int startIndex)
        {
            int currentIndex = startIndex;

            foreach (var propInfo in propertyInfos)
            {
                var attribute = propInfo.GetCustomAttribute<GHPropertyAttribute>();

                // Skip if the attribute is null or the property is not editable
                if (attribute == null || attribute.IsEditable == false)
                {
                    continue;
                }

                var param = CreateGHParameter(propInfo);
                if (param != null)
                {
                    Params.RegisterInputParam(param, currentIndex);
                    currentIndex++;
                }
            }
        }

        private void RegisterOutputParameters(PropertyInfo[] propertyInfos, int startIndex)
        {
            int currentIndex = startIndex;

            foreach (var propInfo in propertyInfos)
            {
                var attribute = propInfo.GetCustomAttribute<GHPropertyAttribute>();

                // Skip if the attribute is null
                if (attribute == null)
                {
                    continue;
                }

                var param = CreateGHParameter(propInfo);
                Params.RegisterOutputParam(param, currentIndex);
                currentIndex++;
            }
        }

        private IGH_Param CreateGHParameter(PropertyInfo propertyInfo)
        {
            var propertyType = propertyInfo.PropertyType;
            bool isList = propertyType.IsGenericType && (propertyType.GetGenericTypeDefinition() == typeof(List<>) || propertyType.GetGenericTypeDefinition() == typeof(IEnumerable<>));

            var param = GetGHTypeParam(propertyType);
            if (param != null)
            {
                param.Name = propertyInfo.Name;
                param.NickName = propertyInfo.Name;
                param.Description = propertyInfo.Name;
                param.Access = isList ? GH_ParamAccess.list : GH_ParamAccess.item;
                param.Optional = true;
            }
            return param;
        }
        private IGH_Param GetGHTypeParam(Type type)
        {
            // Map C# types to appropriate Grasshopper parameters
            if (type == typeof(int))
                return new Param_Integer();
            if (type == typeof(double) || type == typeof(float))
                return new Param_Number();
            if (type == typeof(string))
                return new Param_String();
            if (typeof(IEnumerable).IsAssignableFrom(type) || type.IsGenericType)
                return new Param_GenericObject();

            // Default to generic object for unsupported types
            return new Param_GenericObject();
        }

        protected void AssignInputValues(IGH_DataAccess DA, dynamic dynamicItem)
        {
            int inputIndex = InputSettings.StartIndex;

            foreach (PropertyInfo propInfo in GetEditableProperties(dynamicItem.GetType()))
            {
                // avoid exception when user changes the number of input params
                // there is a moment when the number in params is changed but in Input.Count is still the old number
                if (Params.Input.Count <= inputIndex)
                {
                    break;
                }
                Type propertyType = propInfo.PropertyType;

                // Check if the property is a List<T> or IEnumerable<T>
                bool isList = propertyType.IsGenericType &&
                              (propertyType.GetGenericTypeDefinition() == typeof(IEnumerable<>) ||
                               propertyType.GetGenericTypeDefinition() == typeof(List<>));

                if (isList)
                {
                    // Handle list property
                    List<IGH_Goo> ghGooList = new List<IGH_Goo>();
                    if (DA.GetDataList(inputIndex, ghGooList))
                    {
                        	// Get the inner type of the list (e.g., CrossSection)
							var innerType = propertyType.GetGenericArguments()[0];
							// Create a List<T> dynamically
							var listType = typeof(List<>).MakeGenericType(innerType);
							var typedList = (System.Collections.IList)Activator.CreateInstance(listType);

							foreach (var item in ghGooList)
							{
								// Member loads are kept as Goo, other items are unpacked to their script value
								typedList.Add(item is GH_ConLoadEffectMemberLoad ? item : item.ScriptVariable());
							}
						// Set the value back to the property
						propInfo.SetValue(dynamicItem, typedList);
					}
                }
                else
                {
                    // Handle single property

                    // DA data access to GetData is not suitable for interfaces, so we get data as Goo and the appropriate value from it
                    Grasshopper.Kernel.Types.IGH_Goo rawInputItem = null;
                    if (DA.GetData(inputIndex, ref rawInputItem))
                    {
                        if (rawInputItem != null)
                        {
							// Handle special cases for members
							// GetData does not unpack Goo to its script value, so it is done here
							var inputItem = rawInputItem is GH_ConLoadEffectMemberLoad ? rawInputItem : rawInputItem?.ScriptVariable();
						var conLoadEffectData = inputItem as ConLoadEffectData;
						if (conLoadEffectData != null)
						{
							inputItem = new GH_ConLoadEffectData(conLoadEffectData);
						}
						// Set the value back to the property
						propInfo.SetValue(dynamicItem, inputItem);
					}
					}
                }
                // Increment the index for each input processed
                inputIndex++;
            }
        }
        protected void AssignOutputValue(IGH_DataAccess DA, dynamic dynamicItem)
        {
            int outputIndex = OutputSettings.StartIndex;

            // A list of items is collected per property
            if (dynamicItem is IList)
            {
                AssignOutputValues(DA, ((IList)dynamicItem).Cast<dynamic>().ToList());
                return;
            }

            // Handle generic item
            dynamic properties = GetAllProperties(dynamicItem.GetType());
            
            foreach (PropertyInfo propInfo in properties)
            {
                if (Params.Output.Count <= outputIndex)
                {
                    break;
                }
                try
                {
                    // Get the value of the property dynamically
                    var value = propInfo.GetValue(dynamicItem);
                    if (value is IList list)
                    {
                        DA.SetDataList(outputIndex, list);
                    }
                    else
                    {
                        DA.SetData(outputIndex, value);
                    }
                }
                catch
                {
                    DA.SetData(outputIndex, null);       
                }

                // Increment the index for each output processed
                outputIndex++;
            }
        }
        protected void AssignOutputValues(IGH_DataAccess DA, List<dynamic> items)
        {
            int outputIndex = OutputSettings.StartIndex;

            // Use a dictionary to group values by property name
            var propertyData = CollectOutputData(items);

            // Assign the collected values to the output parameters
            foreach (var kvp in propertyData)
            {
                string propertyName = kvp.Key;
                List<object> values = kvp.Value;

                // Find the correct output parameter index by its name
                var outputParam = Params.Output.FirstOrDefault(p => p.Name == propertyName);
                if (outputParam != null)
                {
                    int correctIndex = Params.Output.IndexOf(outputParam);
                    DA.SetDataList(correctIndex, values); // Set the list of values for the output parameter
                }
            }
        }
        private Dictionary<string, List<object>> CollectOutputData(List<dynamic> items)
        {
            var propertyDataDictionary = new Dictionary<string, List<object>>();

            foreach (var item in items)
            {
                dynamic properties = GetAllProperties(item.GetType());

                foreach (PropertyInfo propInfo in properties)
                {
                    string propertyName = propInfo.Name;

                    if (!propertyDataDictionary.ContainsKey(propertyName))
                    {
                        propertyDataDictionary[propertyName] = new List<object>();
                    }

                    // Get the value of the property dynamically
                    var value = propInfo.GetValue(item);

                    // Handle list properties by flattening
                    if (value is IList list)
                    {
                        propertyDataDictionary[propertyName].AddRange(list.Cast<object>());
                    }
                    else
                    {
                        // Handle single property
                        propertyDataDictionary[propertyName].Add(value);
                    }
                }
            }

            return propertyDataDictionary;
        }
        private List<PropertyInfo> GetEditableProperties(Type type)
        {
            return type.GetProperties()
                       .Where(p => p.GetCustomAttribute<GHPropertyAttribute>()?.IsEditable ?? false)
                       .ToList();
        }
        private List<PropertyInfo> GetAllProperties(Type type)
        {
            return type.GetProperties()
                       .Where(p => p.GetCustomAttribute<GHPropertyAttribute>() != null)
                       .ToList();
        }

        #region Settings
        public override bool Write(GH_IO.Serialization.GH_IWriter writer)
        {
            // Save the Type (use AssemblyQualifiedName for safe serialization)
            writer.SetString("dataType", dataType?.AssemblyQualifiedName);
            // Save if the parameters are set
            writer.SetBoolean("parametersSet", parametersSet);
            return base.Write(writer);
        }

        public override bool Read(GH_IO.Serialization.GH_IReader reader)
        {
            // Restore the Type
            string assemblyQualifiedTypeName = reader.GetString("dataType");
            if (!string.IsNullOrEmpty(assemblyQualifiedTypeName))
            {
                dataType = Type.GetType(assemblyQualifiedTypeName);
            }

            // Restore the parameters set
            if (!reader.TryGetBoolean("parametersSet", ref parametersSet))
            {
                parametersSet = true;
            }
            return base.Read(reader);
        }
        #endregion
    }
}
