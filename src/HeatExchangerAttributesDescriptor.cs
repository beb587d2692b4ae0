/*
 * Builds a property-grid view of a heat-exchanger object that depends on the object's current
 * state, and rebuilds it on every property query. The class implements ICustomTypeDescriptor. Its
 * non-property members forward to TypeDescriptor with the custom-descriptor bypass, and both
 * GetProperties overloads go through GetHeatExchangerProperties. That method takes the reflected
 * properties of the runtime object and looks at two keys: the property name and the simple name of
 * the runtime class. From these it attaches a display name, description, category, ordering key,
 * converter or editor, and a Browsable flag. The flag is worked out from values such as
 * CalculationType, HeatProcess1/2, IsProduct1/2, mixture sizes and the jacket type.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.ComponentModel;
using System.Linq;

using HeatExchange.PropertyGridUtils;

namespace HeatExchange
{
    /// <summary>
    /// This class is used as the ancestor of the concrete exchanger classes. Its code recognises
    /// subclasses only by the simple names AnnularTube, ShellAndTube, Plate, InternalCoil and
    /// Jacket. It casts itself to BasicHeatExchanger, ShellAndTube, InternalCoil or Jacket to read
    /// their state. For an instance that is not a BasicHeatExchanger, those casts yield null, and
    /// any case that reads through one throws NullReferenceException while the grid builds its
    /// property list.
    /// </summary>
    [Serializable]
    public class HeatExchangerAttributesDescriptor : ICustomTypeDescriptor
    {
        #region ICustomTypeDescriptor Members

        public EventDescriptor GetDefaultEvent()
        {
            // Passing true for noCustomTypeDesc makes TypeDescriptor answer from the type's own
            // metadata instead of asking this object's ICustomTypeDescriptor again. With false,
            // the call would come back into this method and recurse until the stack overflows.
            // Every forwarding member below passes the same flag for the same reason, and so does
            // the property loop in GetHeatExchangerProperties.
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public string GetClassName()
        {
            // The class name comes from the reflected runtime type, so an instance of a subclass
            // reports the subclass name rather than this base class's name.
            return TypeDescriptor.GetClassName(this, true);
        }

        public TypeConverter GetConverter()
        {
            // This is the converter for the object as a whole, taken from what the runtime type
            // declares. The per-property converters, such as ForwardFlowTypeConverter or
            // IsLiquidTypeConverter, are attached separately in GetHeatExchangerProperties and
            // never pass through this member.
            return TypeDescriptor.GetConverter(this, true);
        }

        public string GetComponentName()
        {
            // The component name is resolved by the standard descriptor machinery; this class adds
            // nothing to it.
            return TypeDescriptor.GetComponentName(this, true);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor, including the ones rebuilt in GetHeatExchangerProperties, is owned
            // by this same object, so the grid reads and writes values on it. It also means that
            // each (GetPropertyOwner(pd) as X) expression in the property builder is the same as
            // (this as X), whatever pd is. The two spellings are used interchangeably below.
            return this;
        }

        public AttributeCollection GetAttributes()
        {
            // Class-level attributes come straight from reflection; only property-level attributes
            // are rewritten by this class.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            // This is the type-level editor lookup for the requested base type. Property editors
            // such as SubstancesMixCollectionEditor or ShellAndTubeEditor are attached per
            // property in the builder instead.
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            // The attribute filter is handed to TypeDescriptor unchanged; events are not
            // customised anywhere in this class.
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            // This is an explicit interface implementation, so it is reachable only through an
            // ICustomTypeDescriptor reference. It returns the reflected events with no filter
            // applied.
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            // The default property is resolved by reflection on the runtime type, not from the
            // rebuilt descriptors. The descriptor it returns therefore carries the declared
            // attributes, not the display name, category or visibility set in
            // GetHeatExchangerProperties.
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Property queries with an attribute filter arrive here. The whole collection is
            // rebuilt from the object's present state on every call. Two calls made before and
            // after a value changes can therefore differ in which properties are browsable, which
            // categories they sit in and how they are labelled.
            return GetHeatExchangerProperties(attributes);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            // The parameterless interface overload calls the same builder with an empty attribute
            // array, so both overloads share one set of visibility and labelling rules.
            return GetHeatExchangerProperties(new Attribute[] { });
        }

        #endregion

        #region Свойства "теплообменника"

        /// <summary>
        /// Возвращает набор свойств "теплообменника"
        /// </summary>
        protected PropertyDescriptorCollection GetHeatExchangerProperties(Attribute[] attributes)
        {
            // Collects exactly one rebuilt descriptor per reflected property, in the order
            // TypeDescriptor returned them. No property is dropped here: a hidden property is
            // still in the result, only marked Browsable(false) so that a property grid skips it.
            // The list becomes the returned collection after the loop has handled every property.
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();

            // Scratch flag shared by the Power, IsMixingPower, HeatProcessTimeSpan and SetHeatFlow
            // cases. It is declared once outside the loop. For InternalCoil and Jacket, each of
            // those cases assigns it from the owner's IsWithAgitator or IsHeatFlowKnown before
            // testing it.
            bool isVisible = false;

            // These are the reflected properties of the runtime type, subclass properties
            // included. The true flag bypasses this ICustomTypeDescriptor so the loop does not
            // call GetProperties on itself and recurse. Each pd carries its declared attributes,
            // and the additions made below extend or override them.
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(this, true))
            {
                // A new list for every property. The order of additions matters: when two
                // attributes of the same type end up on one descriptor, the later one takes
                // effect. That is why many cases first add Browsable(true) and then add a second
                // BrowsableAttribute, based on the calculation type or a side condition, which may
                // switch the entry off again.
                List<Attribute> attrList = new List<Attribute>();

                // Dispatch is on the exact, case-sensitive property name. Renaming a property on a
                // subclass silently moves it to the default branch, where it keeps only its
                // declared attributes. Inside each case a nested test on GetType().Name tailors
                // the result to the exchanger type.
                switch (pd.Name)
                {
                    #region IsForwardFlow, InitialTemperature1, InitialTemperature2, FinalTemperature1, FinalTemperature2
                    // The flow scheme belongs to the apparatus group and is shown only where the
                    // calculation needs it. Example: a Plate in ByHeatTransferCoefficient mode
                    // gets Browsable(false), while the same Plate in any other mode gets
                    // Browsable(true). An InternalCoil or a Jacket never shows it.
                    case "IsForwardFlow":
                        // GetType().Name is the simple name of the runtime class, without
                        // namespace. A subclass whose name matches no case, or a renamed one,
                        // receives no BrowsableAttribute in this switch, so its visibility stays
                        // as declared.
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                            case "Plate":
                                attrList.Add(new BrowsableAttribute(((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient)));
                                break;
                            case "ShellAndTube":
                                // For ShellAndTube the scheme also depends on UseTemperature. With
                                // UseTemperature false it is hidden whatever the calculation type;
                                // with UseTemperature true it follows the same coefficient-mode
                                // rule as AnnularTube and Plate.
                                if ((GetPropertyOwner(pd) as ShellAndTube).UseTemperature)
                                {
                                    attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                                }
                                else
                                {
                                    attrList.Add(new BrowsableAttribute(false));
                                }
                                break;
                            case "InternalCoil":
                            case "Jacket":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                        }
                        // These labels are added for every type, whether the entry ends up visible
                        // or not. The category is the first apparatus group, whose name starts
                        // with 4, so the flow scheme is grouped with the apparatus geometry rather
                        // than with either medium.
                        attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                        attrList.Add(new DisplayNameAttribute("Схема потоков"));
                        attrList.Add(new DescriptionAttribute("Схема потоков в теплообменнике"));
                        attrList.Add(new PropertyOrderAttribute(1));
                        // The converter controls how the boolean value is displayed and parsed in
                        // the grid cell; its text comes from ForwardFlowTypeConverter, not from
                        // this method.
                        attrList.Add(new TypeConverterAttribute(typeof(ForwardFlowTypeConverter)));
                        // RefreshProperties.All tells the grid to re-read every property after
                        // this value is edited. GetHeatExchangerProperties then runs again, and
                        // the whole list, labels and visibility included, is rebuilt from the new
                        // state.
                        attrList.Add(new RefreshPropertiesAttribute(RefreshProperties.All));
                        break;

                    case "InitialTemperature1":
                        // The test reduces to HeatProcess1 == NoAggregativeChange || IsProduct1:
                        // the start temperature of medium 1 is shown when that medium keeps its
                        // phase, or when it changes phase and is the product. Example:
                        // Condensation with IsProduct1 false hides it. Condensation with
                        // IsProduct1 true shows it. NoAggregativeChange shows it whatever
                        // IsProduct1 is.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                             (((GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct1))))
                        {
                            attrList.Add(new DisplayNameAttribute("Начальная температура, [гр.С]"));
                            attrList.Add(new DescriptionAttribute("Начальная температура вещества/смеси, [гр.С]"));
                            // Ordering key 20 sits between the mixture entry of the same side (10)
                            // and its final temperature (30).
                            attrList.Add(new PropertyOrderAttribute(20));

                            // Each type puts the value in its first-medium group, index 0 of its
                            // own category array, and marks it browsable. Only the ShellAndTube
                            // branch can then switch it off again.
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    // This second BrowsableAttribute is added after
                                    // Browsable(true) and so wins. A shell-and-tube side that
                                    // changes phase with UseTemperature false hides its start
                                    // temperature. Example: HeatProcess1 Vaporation, IsProduct1
                                    // true and UseTemperature false pass the outer test but still
                                    // end hidden.
                                    if (!(GetPropertyOwner(pd) as ShellAndTube).UseTemperature &&
                                        (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    break;
                                case "Plate":
                                    attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    break;
                                case "Jacket":
                                    attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    break;
                            }
                        }
                        else
                        {
                            // Reached only when medium 1 changes phase and is not the product. A
                            // hidden entry needs no labels or category, so none are added.
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "InitialTemperature2":
                        // The same rule as for InitialTemperature1, applied to HeatProcess2 and
                        // IsProduct2, with categories taken from index 1 of each type's array.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                             (((GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct2))))
                        {
                            attrList.Add(new DisplayNameAttribute("Начальная температура, [гр.С]"));
                            attrList.Add(new DescriptionAttribute("Начальная температура вещества/смеси, [гр.С]"));
                            attrList.Add(new PropertyOrderAttribute(20));

                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    // The shell-side override mirrors side 1: false is appended
                                    // after true and takes effect when the shell medium changes
                                    // phase and UseTemperature is false.
                                    if (!(GetPropertyOwner(pd) as ShellAndTube).UseTemperature &&
                                        (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    break;
                                case "Plate":
                                    attrList.Add(new CategoryAttribute(_plateCategories[1]));
                                    attrList.Add(new BrowsableAttribute(true));
                                    break;
                                case "InternalCoil":
                                    // For the coil and the jacket, the start temperature on the
                                    // apparatus side also depends on IsHeatFlowKnown. When the
                                    // heat flow is given, the entry is hidden and no category is
                                    // set. Otherwise it is shown in the apparatus-side group.
                                    // Example: a Jacket with IsHeatFlowKnown true and HeatProcess2
                                    // NoAggregativeChange still hides it.
                                    if ((GetPropertyOwner(pd) as InternalCoil).IsHeatFlowKnown)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                        attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                                    }
                                    break;
                                case "Jacket":
                                    if ((GetPropertyOwner(pd) as Jacket).IsHeatFlowKnown)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                        attrList.Add(new CategoryAttribute(_jacketCategories[1]));
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "FinalTemperature1":
                        // Same visibility test as InitialTemperature1. Here, though,
                        // Browsable(true) is added up front for every type, before the per-type
                        // switch, so an unlisted type name is also marked visible.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                             (((GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct1))))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new DisplayNameAttribute("Конечная температура, [гр.С]"));
                            attrList.Add(new DescriptionAttribute("Конечная температура вещества/смеси, [гр.С]"));
                            attrList.Add(new PropertyOrderAttribute(30));

                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                    // As with the start temperature, a later Browsable(false)
                                    // overrides the earlier true when this shell-and-tube side
                                    // changes phase and UseTemperature is false.
                                    if (!(GetPropertyOwner(pd) as ShellAndTube).UseTemperature &&
                                        (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    break;
                                case "Plate":
                                    attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                    break;
                                case "Jacket":
                                    attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                    break;
                            }
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "FinalTemperature2":
                        // Side-2 counterpart of FinalTemperature1, using HeatProcess2 and
                        // IsProduct2. Its ordering key is 40 rather than 30. Browsable(true) is
                        // set inside each type case instead of up front, so an unlisted type name
                        // gets no BrowsableAttribute here. Unlike InitialTemperature2, the coil
                        // and jacket show it regardless of IsHeatFlowKnown.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) && 
                             (GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct2))
                        {
                            attrList.Add(new DisplayNameAttribute("Конечная температура, [гр.С]"));
                            attrList.Add(new DescriptionAttribute("Конечная температура вещества/смеси, [гр.С]"));
                            attrList.Add(new PropertyOrderAttribute(40));

                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                    // The shell-side override works the same way: false is
                                    // appended after true and takes effect.
                                    if (!(GetPropertyOwner(pd) as ShellAndTube).UseTemperature &&
                                         (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    break;
                                case "Plate":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_plateCategories[1]));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                                    break;
                                case "Jacket":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_jacketCategories[1]));
                                    break;
                            }
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                        #endregion
                    #region MassFlow1, MassFlow2
                    case "MassFlow1":
                        attrList.Add(new DisplayNameAttribute("Массовый расход, [кг/ч]"));
                        attrList.Add(new DescriptionAttribute("Массовый расход вещества/смеси, [кг/ч]"));
                        attrList.Add(new PropertyOrderAttribute(50));
                        // Medium 1's mass flow is hidden when medium 1 changes phase and medium 2
                        // is the product; the test pairs HeatProcess1 with IsProduct2. Example:
                        // HeatProcess1 Condensation with IsProduct2 true hides it. Condensation
                        // with IsProduct2 false, or NoAggregativeChange with any IsProduct2, shows
                        // it in the first-medium group.
                        if (((this as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct2)))
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            // Every listed type shows the flow in its first-medium group. An
                            // unlisted type name gets only the labels and ordering key, with its
                            // declared visibility.
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                    break;
                                case "Plate":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                    break;
                                case "Jacket":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                    break;
                            }
                        }
                        break;

                    case "MassFlow2":
                        attrList.Add(new DisplayNameAttribute("Массовый расход, [кг/ч]"));
                        attrList.Add(new DescriptionAttribute("Массовый расход вещества/смеси, [кг/ч]"));
                        attrList.Add(new PropertyOrderAttribute(50));
                        // Mirror of MassFlow1: medium 2's flow is hidden when medium 2 changes
                        // phase while medium 1 is the product. Both flows share ordering key 50;
                        // they appear in different categories.
                        if (((this as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct1)))
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                    break;
                                case "Plate":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_plateCategories[1]));
                                    break;
                                case "InternalCoil":
                                    // For the coil and the jacket, the apparatus-side flow is
                                    // hidden in both branches, though its category is still set.
                                    // AnnularTube, ShellAndTube and Plate show it in their
                                    // second-medium group.
                                    attrList.Add(new BrowsableAttribute(false));
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                                    break;
                                case "Jacket":
                                    attrList.Add(new BrowsableAttribute(false));
                                    attrList.Add(new CategoryAttribute(_jacketCategories[1]));
                                    break;
                            }
                        }
                        break;
                        #endregion
                    #region Pressure1, Pressure2
                    case "Pressure1":
                        // Absolute pressure is offered only for a medium that changes phase. A
                        // medium with NoAggregativeChange hides it before any label is added,
                        // which is the reverse of the IsLiquid1 rule.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            // Browsable(true) comes first so the per-type cases can hide it again.
                            // Plate has no case, so it stays visible without a category or
                            // description from this code. AnnularTube appends false and therefore
                            // never shows Pressure1.
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new DisplayNameAttribute("Абс. давление, [МПа]"));
                            attrList.Add(new PropertyOrderAttribute(60));
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                                case "ShellAndTube":
                                    // A shell-side multi-component mixture hides the pressure
                                    // entry. BoilingTemperature1 uses the opposite test, so for
                                    // ShellAndTube exactly one of the two is browsable when medium
                                    // 1 changes phase. Example: Mix1 with two substances hides
                                    // Pressure1 and shows BoilingTemperature1; a single substance
                                    // does the reverse.
                                    if ((this as BasicHeatExchanger).Mix1.Count > 1)
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                    }
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                    attrList.Add(new DescriptionAttribute("Абсолютное давление вещества/смеси в трубном пространстве, [МПа]"));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                    attrList.Add(new DescriptionAttribute("Абсолютное давление в змеевике, [МПа]"));
                                    break;
                                case "Jacket":
                                    attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                    attrList.Add(new DescriptionAttribute("Абсолютное давление в рубашке, [МПа]"));
                                    break;
                            }
                        }
                        break;

                    case "Pressure2":
                        // Same gate as Pressure1, applied to HeatProcess2: no phase change means
                        // no pressure entry for the second medium.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new DisplayNameAttribute("Абс. давление, [МПа]"));
                            attrList.Add(new PropertyOrderAttribute(60));
                            // Only AnnularTube and ShellAndTube have cases here. Plate,
                            // InternalCoil and Jacket keep the Browsable(true) added above and get
                            // no category or description from this code.
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                                case "ShellAndTube":
                                    // On the shell side, a multi-component mixture keeps the
                                    // pressure entry only while it is being vaporised. Example:
                                    // Mix2 with three substances and HeatProcess2 Vaporation shows
                                    // it. The same mixture with Condensation hides it. A single
                                    // substance shows it in either process.
                                    if ((this as BasicHeatExchanger).Mix2.Count > 1)
                                    {
                                        if ((this as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.Vaporation)
                                        {
                                            attrList.Add(new BrowsableAttribute(true));
                                        }
                                        else
                                        {
                                            attrList.Add(new BrowsableAttribute(false));
                                        }
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                    }
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                    attrList.Add(new DescriptionAttribute("Абсолютное давление вещества/смеси в межтрубном пространстве, [МПа]"));
                                    break;
                            }
                        }
                        break;
                    #endregion
                    #region Mix1, Mix2
                    // The mixture entry is never given a BrowsableAttribute here, so its
                    // visibility is whatever the property declares. It gets key 10, ahead of the
                    // temperatures and flows of the same side. The description names the physical
                    // space for each type: inner tube, tube space, first circuit or coil.
                    case "Mix1":
                        attrList.Add(new DisplayNameAttribute("Вещество/смесь"));
                        attrList.Add(new PropertyOrderAttribute(10));
                        // The editor is registered against the UITypeEditor base type, which is
                        // the kind of editor a property grid asks for when it offers an edit
                        // button. The type converter governs how the mixture appears as text in
                        // the cell.
                        attrList.Add(new EditorAttribute(typeof(SubstancesMixCollectionEditor), typeof(UITypeEditor)));
                        attrList.Add(new TypeConverterAttribute(typeof(SubstancesMixTypeConverter)));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь во внутренней трубе теплообменника"));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в трубном пространстве теплообменника"));
                                break;
                            case "Plate":
                                attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в первом контуре"));
                                break;
                            case "InternalCoil":
                                attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в змеевике"));
                                break;
                            case "Jacket":
                                attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в рубашке"));
                                break;
                        }
                        break;

                    // Counterpart of Mix1 for the second medium, using index 1 of each category
                    // array. Coil and jacket both describe it as the medium inside the apparatus.
                    case "Mix2":
                        attrList.Add(new DisplayNameAttribute("Вещество/смесь"));
                        attrList.Add(new PropertyOrderAttribute(10));
                        attrList.Add(new EditorAttribute(typeof(SubstancesMixCollectionEditor), typeof(UITypeEditor)));
                        attrList.Add(new TypeConverterAttribute(typeof(SubstancesMixTypeConverter)));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь во внешней трубе теплообменника"));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в межтрубном пространстве теплообменника"));
                                break;
                            case "Plate":
                                attrList.Add(new CategoryAttribute(_plateCategories[1]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь во втором контуре"));
                                break;
                            case "InternalCoil":
                                attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в аппарате"));
                                break;
                            case "Jacket":
                                attrList.Add(new CategoryAttribute(_jacketCategories[1]));
                                attrList.Add(new DescriptionAttribute("Вещество/смесь в аппарате"));
                                break;
                        }
                        break;
                        #endregion
                    #region BoilingTemperature1, BoilingTemperature2
                    case "BoilingTemperature1":
                        // A boiling temperature is offered only when the medium changes phase.
                        // Otherwise the entry is hidden, and the read-only and category logic that
                        // follows is skipped.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            attrList.Add(new DisplayNameAttribute("Температура кипения смеси, [гр.С]"));
                            attrList.Add(new PropertyOrderAttribute(70));

                            // With fewer than two components (zero or one), the boiling
                            // temperature is read-only in the grid; with two or more it can be
                            // edited. Example: Mix1 holding one substance gets ReadOnly(true),
                            // while Mix1 holding two substances gets ReadOnly(false).
                            if ((GetPropertyOwner(pd) as BasicHeatExchanger).Mix1.Count < 2)
                            {
                                attrList.Add(new ReadOnlyAttribute(true));
                            }
                            else
                            {
                                attrList.Add(new ReadOnlyAttribute(false));
                            }

                            // No Browsable(true) is added before this switch, so an unlisted type
                            // name keeps its declared visibility. AnnularTube and Plate hide the
                            // entry. InternalCoil and Jacket show it with a coil- or
                            // jacket-specific description.
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                                case "ShellAndTube":
                                    // The shell-and-tube case hides the entry for a
                                    // single-substance mixture, so the ReadOnly(true) set above is
                                    // not seen for that type. Coil and jacket, by contrast, can
                                    // show it read-only for a single substance.
                                    if ((this as ShellAndTube).Mix1.Count > 1)
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                    attrList.Add(new DescriptionAttribute("Температура кипения смеси в трубном пространстве теплообменника"));
                                    break;
                                case "Plate":
                                    attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                    attrList.Add(new DescriptionAttribute("Температура кипения смеси в змеевике"));
                                    break;
                                case "Jacket":
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                    attrList.Add(new DescriptionAttribute("Температура кипения смеси в рубашке"));
                                    break;
                            }
                        }
                        break;

                    case "BoilingTemperature2":
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            // Unlike the side-1 case, this one starts with Browsable(true) and
                            // sets no ReadOnly attribute. Plate, InternalCoil and Jacket have no
                            // case below and keep it visible without a category or description.
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new DisplayNameAttribute("Температура кипения смеси, [гр.С]"));
                            attrList.Add(new PropertyOrderAttribute(70));
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    // Both BrowsableAttributes added in this branch are false, so
                                    // the annular tube hides the entry whichever one takes effect.
                                    attrList.Add(new BrowsableAttribute(false));
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                                case "ShellAndTube":
                                    // For the shell side, the boiling temperature is shown only
                                    // for a mixture of two or more substances; a single substance
                                    // hides it.
                                    if ((this as ShellAndTube).Mix2.Count > 1)
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                    attrList.Add(new DescriptionAttribute("Температура кипения смеси в межтрубном пространстве теплообменника"));
                                    break;
                            }
                        }
                        break;
                    #endregion
                    #region IsProduct1, IsProduct2
                    // The product-or-coolant switch gets ordering key 2, lower than the mixture's
                    // 10. AnnularTube, ShellAndTube and Plate show it in their first-medium group.
                    // InternalCoil and Jacket hide it and get no category here. Its value feeds
                    // the IsProduct1 tests in the temperature, flow, flow-area and UseTemperature
                    // cases.
                    case "IsProduct1":
                        attrList.Add(new DisplayNameAttribute("Назначение вещества/смеси"));
                        attrList.Add(new DescriptionAttribute("Является ли вещество/смесь продуктом или теплоносителем/хладагентом"));
                        attrList.Add(new TypeConverterAttribute(typeof(IsProductTypeConverter)));
                        attrList.Add(new PropertyOrderAttribute(2));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                break;
                            case "Plate":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                break;
                            case "InternalCoil":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "Jacket":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                        }
                        break;

                    // Side-2 counterpart of IsProduct1, with the same per-type visibility and the
                    // second-medium groups.
                    case "IsProduct2":
                        attrList.Add(new DisplayNameAttribute("Назначение вещества/смеси"));
                        attrList.Add(new DescriptionAttribute("Является ли вещество/смесь продуктом или теплоносителем/хладагентом"));
                        attrList.Add(new TypeConverterAttribute(typeof(IsProductTypeConverter)));
                        attrList.Add(new PropertyOrderAttribute(2));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                break;
                            case "Plate":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_plateCategories[1]));
                                break;
                            case "InternalCoil":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "Jacket":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                        }
                        break;
                        #endregion
                    #region HeatProcess1, HeatProcess2
                    // The process selector is visible for ShellAndTube, InternalCoil and Jacket.
                    // AnnularTube and Plate hide it, so for them HeatProcess1 keeps whatever value
                    // the object holds, and every phase-change test in this method follows that
                    // value.
                    case "HeatProcess1":
                        attrList.Add(new DisplayNameAttribute("Тепловой процесс"));
                        attrList.Add(new DescriptionAttribute("Вид теплового процесса"));
                        attrList.Add(new PropertyOrderAttribute(4));
                        attrList.Add(new TypeConverterAttribute(typeof(EnumTypeConverter)));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                break;
                            case "Plate":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "InternalCoil":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                break;
                            case "Jacket":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                break;
                        }
                        break;

                    // For the second medium, only ShellAndTube exposes the process selector; every
                    // other listed type hides it.
                    case "HeatProcess2":
                        attrList.Add(new DisplayNameAttribute("Тепловой процесс"));
                        attrList.Add(new DescriptionAttribute("Вид теплового процесса"));
                        attrList.Add(new TypeConverterAttribute(typeof(EnumTypeConverter)));
                        attrList.Add(new PropertyOrderAttribute(4));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                break;
                            case "Plate":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "InternalCoil":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                            case "Jacket":
                                attrList.Add(new BrowsableAttribute(false));
                                break;
                        }
                        break;
                    #endregion
                    #region IsVertical, Length
                    case "IsVertical":
                        // A non-shell type leaves this case with an empty list, so its descriptor
                        // is recreated with only the declared attributes.
                        if (GetType().Name != "ShellAndTube")
                            break;
                        // Orientation matters only when either side condenses; then it is shown
                        // unless the calculation uses a given heat-transfer coefficient. Example:
                        // HeatProcess2 Condensation in any mode other than
                        // ByHeatTransferCoefficient shows it. With no condensing side it is
                        // hidden.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.Condensation ||
                            (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.Condensation)
                        {
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                            // This break leaves the switch early, so a hidden orientation entry
                            // gets no category, ordering key or labels. The descriptor is still
                            // rebuilt after the switch.
                            break;
                        }
                        attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                        attrList.Add(new PropertyOrderAttribute(60));
                        attrList.Add(new DisplayNameAttribute("Расположение аппарата"));
                        attrList.Add(new DescriptionAttribute("Вертикальное или горизонтальное расположение теплообменника"));
                        attrList.Add(new TypeConverterAttribute(typeof(IsVerticalTypeConverter)));
                        break;

                    case "Length":
                        // Same shell-and-tube guard as IsVertical: other types keep their declared
                        // attributes unchanged.
                        if (GetType().Name != "ShellAndTube")
                            break;
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.Condensation ||
                            (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.Condensation)
                        {
                            // Tube length is offered only for a vertical condenser, and only
                            // outside both the coefficient mode and the approximate calculation.
                            // Example: condensation, IsVertical true and the checking calculation
                            // give Browsable(true). The same setup in the approximate calculation
                            // gives Browsable(false), with the labels still set.
                            if ((GetPropertyOwner(pd) as ShellAndTube).IsVertical)
                            {
                                attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new PropertyOrderAttribute(70));
                                attrList.Add(new DisplayNameAttribute("Длина труб, [м]"));
                                attrList.Add(new DescriptionAttribute("Длина труб теплообменника, [м]"));
                                // This break exits the switch, not the foreach, so CreateProperty
                                // below still runs. Every path that does not reach it falls
                                // through to Browsable(false).
                                break;
                            }
                        }
                        attrList.Add(new BrowsableAttribute(false));
                        break;
                    #endregion
                    #region Characteristics
                    case "WallMaterialSubstance":
                        // Wall material applies to every listed exchanger type. The three
                        // through-flow types put it in the first apparatus group, and coil and
                        // jacket in the second. The label names the inner tube, the tubes, the
                        // plates, the coil or the vessel wall.
                        attrList.Add(new PropertyOrderAttribute(10));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new DisplayNameAttribute("Материал внутренней трубы"));
                                attrList.Add(new DescriptionAttribute("Материал внутренней трубы теплообменника"));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new DisplayNameAttribute("Материал труб"));
                                attrList.Add(new DescriptionAttribute("Материал труб теплообменника"));
                                break;
                            case "Plate":
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new DisplayNameAttribute("Материал пластин"));
                                attrList.Add(new DescriptionAttribute("Материал пластин теплообменника"));
                                break;
                            case "InternalCoil":
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new DisplayNameAttribute("Материал змеевика"));
                                attrList.Add(new DescriptionAttribute("Материал змеевика"));
                                break;
                            case "Jacket":
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new DisplayNameAttribute("Материал стенки"));
                                attrList.Add(new DescriptionAttribute("Материал рубашки и стенки аппарата"));
                                break;
                        }
                        // Appended after the type switch, so it applies to any type name, listed
                        // or not: the material is hidden only in the coefficient mode.
                        attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        break;

                    // The wall thickness is shown outside the coefficient mode; shell-and-tube hides
                    // it in approximate mode too. For shell-and-tube it is read-only, so the value
                    // cannot be typed in.
                    case "WallThickness":
                        attrList.Add(new PropertyOrderAttribute(20));
                        switch (GetType().Name)
                        {
                            case "AnnularTube":
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new DisplayNameAttribute("Толщина стенки вн. трубы, [мм]"));
                                attrList.Add(new DescriptionAttribute("Толщина стенок труб теплообменника, [мм]"));
                                break;
                            case "ShellAndTube":
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new ReadOnlyAttribute(true));
                                attrList.Add(new DisplayNameAttribute("Толщина стенок труб, [мм]"));
                                attrList.Add(new DescriptionAttribute("Толщина стенок труб теплообменника, [мм]"));
                                break;
                            case "Plate":
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new DisplayNameAttribute("Толщина пластины, [мм]"));
                                attrList.Add(new DescriptionAttribute("Толщина пластины теплообменника, [мм]"));
                                break;
                            case "InternalCoil":
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new DisplayNameAttribute("Толщина стенки змеевика, [мм]"));
                                attrList.Add(new DescriptionAttribute("Толщина стенки змеевика, [мм]"));
                                break;
                            case "Jacket":
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new DisplayNameAttribute("Толщина стенки аппарата, [мм]"));
                                attrList.Add(new DescriptionAttribute("Толщина стенки аппарата, [мм]"));
                                break;
                        }
                        // Example: a Plate in the approximate calculation gives true && !(true &&
                        // false), which is true, so it stays visible. A ShellAndTube in the same
                        // mode gives true && !(true && true), which is false.
                        attrList.Add(new BrowsableAttribute(
                            (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                            !((this as BasicHeatExchanger).CalculationType == BasicHeatExchanger.CalculationTypes.ApproximateСalculation && string.Equals(GetType().Name, "ShellAndTube"))));
                        break;

                    // No type check here: any exchanger type that declares a property with this
                    // name gets these annular-tube labels and is hidden only in the coefficient
                    // mode. OuterTubeInternalDiameter below follows the same pattern with key 40.
                    case "InnerTubeInternalDiameter":
                        attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                        attrList.Add(new PropertyOrderAttribute(30));
                        attrList.Add(new DisplayNameAttribute("Вн. диаметр внутренней трубы, [мм]"));
                        attrList.Add(new DescriptionAttribute("Внутренний диаметр внутренней трубы теплообменника, [мм]"));
                        attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        break;

                    case "OuterTubeInternalDiameter":
                        attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                        attrList.Add(new PropertyOrderAttribute(40));
                        attrList.Add(new DisplayNameAttribute("Внутр. диаметр внешней трубы, [мм]"));
                        attrList.Add(new DescriptionAttribute("Внутренний диаметр внешней трубы теплообменника, [мм]"));
                        attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        break;

                    // Also without a type check. Unlike the two annular diameters, it is hidden in
                    // the approximate calculation as well as in the coefficient mode.
                    case "TubeExternalDiameter":
                        attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                        attrList.Add(new PropertyOrderAttribute(30));
                        attrList.Add(new DisplayNameAttribute("Внешний диаметр труб, [мм]"));
                        attrList.Add(new DescriptionAttribute("Внешний диаметр труб теплообменника, [мм]"));
                        attrList.Add(new BrowsableAttribute(
                            (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                            (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        break;

                    case "TubeFlowArea":
                        if (GetType().Name != "ShellAndTube")
                            break;
                        // Since && binds tighter than ||, the test reads A || ((B && IsProduct1)
                        // && UseTemperature). A side-1 medium that keeps its phase shows the flow
                        // area whatever UseTemperature is. Example: HeatProcess1 Condensation,
                        // IsProduct1 true and UseTemperature false give false || (true && false),
                        // so the entry is hidden.
                        if (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange) ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                              (GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct1) && (GetPropertyOwner(pd) as ShellAndTube).UseTemperature)
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(40));
                            attrList.Add(new DisplayNameAttribute("Сечение трубного пространства, [м.кв]"));
                            attrList.Add(new DescriptionAttribute("Площадь сечения трубного пространства, [м.кв]"));
                            // The earlier Browsable(true) is superseded by this later one, so the
                            // entry is shown only outside the coefficient mode and the approximate
                            // calculation.
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "InterTubeFlowArea":
                        if (GetType().Name != "ShellAndTube")
                            break;
                        // Shell-side counterpart of TubeFlowArea, with the same operator grouping,
                        // applied to HeatProcess2 and IsProduct2.
                        if (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange) ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                              (GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct2) && (GetPropertyOwner(pd) as ShellAndTube).UseTemperature)
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(50));
                            attrList.Add(new DisplayNameAttribute("Сечение межтрубного пространства, [м.кв]"));
                            attrList.Add(new DescriptionAttribute("Площадь сечения межтрубного пространства, [м.кв]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "Phi":
                        // Phi is a shell-and-tube entry tied to the second medium. It is hidden
                        // unless HeatProcess2 is Vaporation, and other exchanger types get no
                        // attributes for it at all.
                        if (GetType().Name == "ShellAndTube")
                        {
                            if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.Vaporation)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                                // Early break: a hidden Phi gets no category, converter or labels.
                                break;
                            }
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(70));
                            attrList.Add(new TypeConverterAttribute(typeof(EnumTypeConverter)));
                            attrList.Add(new DisplayNameAttribute("Коэффициент Phi для"));
                            attrList.Add(new DescriptionAttribute("Коэффициент Phi, используемый для расчета alpha при кипении в межтрубном пространстве"));
                            // Overrides the Browsable(true) above. Even with shell-side
                            // vaporisation, Phi is hidden in the coefficient mode and in the
                            // approximate calculation.
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        break;

                    case "IsTubesStaggered":
                        if (GetType().Name != "ShellAndTube")
                            break;
                        // Uses exactly the InterTubeFlowArea condition, so the tube arrangement
                        // and the shell flow area appear and disappear together. The later
                        // BrowsableAttribute then applies the same calculation-type restriction to
                        // both.
                        if (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.NoAggregativeChange) ||
                            (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange) &&
                              (GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct2) && (GetPropertyOwner(pd) as ShellAndTube).UseTemperature)
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(60));
                            attrList.Add(new DisplayNameAttribute("Расположение труб в трубной решетке"));
                            attrList.Add(new DescriptionAttribute("Расположение труб в трубной решетке"));
                            attrList.Add(new TypeConverterAttribute(typeof(IsTubesStaggeredTypeConverter)));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "TubeCount":
                        if (GetType().Name != "ShellAndTube")
                            break;
                        // Same gating as Length: condensation on either side and a vertical
                        // apparatus. There is no calculation-type restriction, so the tube count
                        // stays visible in the coefficient and approximate modes, where Length is
                        // hidden.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 == BasicHeatExchanger.HeatProcesses.Condensation ||
                            (GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 == BasicHeatExchanger.HeatProcesses.Condensation)
                        {
                            if ((GetPropertyOwner(pd) as ShellAndTube).IsVertical)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                                attrList.Add(new PropertyOrderAttribute(70));
                                attrList.Add(new DisplayNameAttribute("Количество труб в трубной решетке"));
                                attrList.Add(new DescriptionAttribute("Количество труб в трубной решетке, [шт.]"));
                                break;
                            }
                        }
                        attrList.Add(new BrowsableAttribute(false));
                        break;

                    case "CoilTubeDiameter":
                        // The coil always uses this property for its tube diameter. A jacket uses
                        // it only for tube and half-tube designs, each with its own label. Types
                        // other than these two get no attributes and keep their declaration.
                        if (string.Equals(GetType().Name, "InternalCoil"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(23));
                            attrList.Add(new DisplayNameAttribute("Диаметр трубы змеевика, [мм]"));
                            attrList.Add(new DescriptionAttribute("Диаметр трубы змеевика, [мм]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                // JacketType selects the wording. Tube and SemiTube both show the
                                // diameter outside the coefficient mode, and any other jacket type
                                // hides it.
                                if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Tube)
                                {
                                    attrList.Add(new BrowsableAttribute(true));
                                    attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                    attrList.Add(new PropertyOrderAttribute(23));
                                    attrList.Add(new DisplayNameAttribute("Диаметр трубы, [мм]"));
                                    attrList.Add(new DescriptionAttribute("Внешний диаметр трубы рубашки, [мм]"));
                                    attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                                }
                                else
                                    if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.SemiTube)
                                    {
                                        attrList.Add(new BrowsableAttribute(true));
                                        attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                        attrList.Add(new PropertyOrderAttribute(23));
                                        attrList.Add(new DisplayNameAttribute("Диаметр полутрубы, [мм]"));
                                        attrList.Add(new DescriptionAttribute("Внешний диаметр полутрубы рубашки, [мм]"));
                                        attrList.Add(new BrowsableAttribute(
                                            (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                                    }
                                    else
                                    {
                                        attrList.Add(new BrowsableAttribute(false));
                                    }
                            }
                        break;

                    case "CoilingDiameter":
                        // For both coil and jacket, this is shown outside the coefficient mode.
                        if (string.Equals(GetType().Name, "InternalCoil"))
                        {
                            // Browsable(true) here is immediately superseded by the
                            // calculation-type BrowsableAttribute added at the end of this branch;
                            // the jacket branch repeats the pattern.
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(30));
                            attrList.Add(new DisplayNameAttribute("Диаметр навивки змеевика, [мм]"));
                            attrList.Add(new DescriptionAttribute("Диаметр навивки змеевика, [мм]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(30));
                                attrList.Add(new DisplayNameAttribute("Диаметр навивки рубашки, [мм]"));
                                attrList.Add(new DescriptionAttribute("Диаметр навивки рубашки, [мм]"));
                                attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                        break;

                    case "CoilingStep":
                        if (string.Equals(GetType().Name, "InternalCoil"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(40));
                            attrList.Add(new DisplayNameAttribute("Шаг навивки змеевика, [мм]"));
                            attrList.Add(new DescriptionAttribute("Шаг навивки змеевика, [мм]"));
                        }
                        else
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(40));
                                attrList.Add(new DisplayNameAttribute("Шаг навивки рубашки, [мм]"));
                                attrList.Add(new DescriptionAttribute("Шаг навивки рубашки, [мм]"));
                            }
                        // Added after the if chain for every type. The coiling step is hidden in
                        // the coefficient mode and the approximate calculation even for a type
                        // that received no other attributes in this case.
                        attrList.Add(new BrowsableAttribute(
                            (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                            (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        break;

                    // Drive power is offered only for the coil and the jacket, and only when the
                    // apparatus has an agitator. For other types this case adds nothing.
                    case "Power":
                        if (string.Equals(GetType().Name, "InternalCoil") || string.Equals(GetType().Name, "Jacket"))
                        {
                            if (string.Equals(GetType().Name, "InternalCoil"))
                            {
                                // isVisible is reassigned here from the owner's IsWithAgitator
                                // before it is read below, so the value left by an earlier
                                // property does not matter for this type.
                                isVisible = (GetPropertyOwner(pd) as InternalCoil).IsWithAgitator;
                            }
                            else
                                if (string.Equals(GetType().Name, "Jacket"))
                                {
                                    isVisible = (GetPropertyOwner(pd) as Jacket).IsWithAgitator;
                                }
                            if (isVisible)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(70));
                                attrList.Add(new DisplayNameAttribute("Мощность привода, [кВт]"));
                                attrList.Add(new DescriptionAttribute("Мощность привода (затрачиваемая на перемешивание или установочная) , [кВт]"));
                                // Replaces the Browsable(true) above, so even with an agitator the
                                // power entry is hidden in the coefficient mode.
                                attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;

                    // The power kind follows the same agitator rule as Power and carries key 65
                    // against Power's 70. Here the calculation-type BrowsableAttribute is added
                    // directly after the true it overrides, which has the same effect as adding it
                    // last.
                    case "IsMixingPower":
                        if (string.Equals(GetType().Name, "InternalCoil") || string.Equals(GetType().Name, "Jacket"))
                        {
                            if (string.Equals(GetType().Name, "InternalCoil"))
                            {
                                isVisible = (GetPropertyOwner(pd) as InternalCoil).IsWithAgitator;
                            }
                            else
                                if (string.Equals(GetType().Name, "Jacket"))
                                {
                                    isVisible = (GetPropertyOwner(pd) as Jacket).IsWithAgitator;
                                }
                            if (isVisible)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(65));
                                attrList.Add(new DisplayNameAttribute("Вид мощности"));
                                attrList.Add(new DescriptionAttribute("Вид известной мощности привода (затрачиваемая на перемешивание или установочная мощность двигателя)"));
                                attrList.Add(new TypeConverterAttribute(typeof(IsMixingPowerTypeConverter)));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;

                    case "IsWelded":
                        // The welding option exists only for a tube jacket. Other jacket types
                        // hide it, and non-jacket types get no attributes. Its value controls
                        // AirLayerThickness.
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Tube)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(57));
                                attrList.Add(new TypeConverterAttribute(typeof(IsWeldedTypeConverter)));
                                attrList.Add(new DisplayNameAttribute("Крепление рубашки"));
                                attrList.Add(new DescriptionAttribute("Способ крепления рубашки (приварена к корпусу аппарат или нет)"));
                                attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;

                    case "AirLayerThickness":
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            // The air layer applies to a tube jacket that is not welded, so it
                            // depends on both JacketType and IsWelded. Example: Tube with IsWelded
                            // false shows it. Tube with IsWelded true, or a SemiTube jacket, hides
                            // it. No calculation-type check is made.
                            if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Tube &&
                                !(GetPropertyOwner(pd) as Jacket).IsWelded)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(58));
                                attrList.Add(new DisplayNameAttribute("Слой воздуха, [мм]"));
                                attrList.Add(new DescriptionAttribute("Толщина слоя воздуха для неприваренного змеевика, [мм]"));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;

                    case "Volume":
                        // Both coil and jacket take the coil's apparatus-side category string. It
                        // has the same text as the jacket's, so a jacket's volume still lands in
                        // its own apparatus-side group.
                        if (string.Equals(GetType().Name, "InternalCoil") || string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(60));
                            attrList.Add(new DisplayNameAttribute("Объем среды, [м.куб]"));
                            attrList.Add(new DescriptionAttribute("Объем среды в аппарате, [м.куб]"));
                        }
                        break;

                    case "Innage":
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            // Fill height is offered only in the approximate calculation, and only
                            // for a jacket; every other mode hides it.
                            if ((this as BasicHeatExchanger).CalculationType == BasicHeatExchanger.CalculationTypes.ApproximateСalculation)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_jacketCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(70));
                                attrList.Add(new DisplayNameAttribute("Высота заполнения, [м]"));
                                attrList.Add(new DescriptionAttribute("Высота заполнения аппарата, [м]"));
                                // Within this branch the expression is always true, since the
                                // approximate calculation is neither the coefficient mode nor the
                                // checking calculation, so the entry stays visible.
                                attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.СheckingСalculation));

                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;

                    case "IsWithAgitator":
                        // The agitator flag is what the Power and IsMixingPower cases read. It is
                        // shown for coil and jacket outside the coefficient mode, with
                        // YesNoTypeConverter handling the cell text.
                        if (string.Equals(GetType().Name, "InternalCoil") || string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(60));
                            attrList.Add(new TypeConverterAttribute(typeof(YesNoTypeConverter)));
                            attrList.Add(new DisplayNameAttribute("Перемешивающее устройство"));
                            attrList.Add(new DescriptionAttribute("Наличие/отсутствие перемешивающего устройства"));
                            attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        break;
                    #endregion
                    #region ProcessDuration, HeatFlow, RingCount
                    case "HeatProcessTimeSpan":
                        if (string.Equals(GetType().Name, "InternalCoil"))
                        {
                            // Process duration is the inverse of a given heat flow. For coil and
                            // jacket, IsHeatFlowKnown true hides it, and false shows it in the
                            // apparatus-side group with key 70.
                            isVisible = (GetPropertyOwner(pd) as InternalCoil).IsHeatFlowKnown;
                        }
                        else
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                isVisible = (GetPropertyOwner(pd) as Jacket).IsHeatFlowKnown;
                            }
                        if (isVisible)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(70));
                            attrList.Add(new DisplayNameAttribute("Длительность процесса, [чч:мм:сс]"));
                            attrList.Add(new DescriptionAttribute("Длительность процесса нагрева/охлаждения, [чч:мм:сс]"));
                        }
                        break;

                    case "IsHeatFlowKnown":
                        // IsHeatFlowKnown drives InitialTemperature2, HeatProcessTimeSpan and
                        // SetHeatFlow for coil and jacket. It is shown with key 15, ahead of
                        // SetHeatFlow's 20.
                        if (string.Equals(GetType().Name, "InternalCoil") || string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(15));
                            attrList.Add(new TypeConverterAttribute(typeof(IsHeatFlowKnownTypeConverter)));
                            attrList.Add(new DisplayNameAttribute("Тепловой поток"));
                            attrList.Add(new DescriptionAttribute("Тепловой поток задан или его требуется рассчитать"));
                        }
                        break;

                    case "SetHeatFlow":
                        if (string.Equals(GetType().Name, "InternalCoil"))
                        {
                            isVisible = (GetPropertyOwner(pd) as InternalCoil).IsHeatFlowKnown;
                        }
                        else
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                isVisible = (GetPropertyOwner(pd) as Jacket).IsHeatFlowKnown;
                            }
                        // The given heat flow is shown only when IsHeatFlowKnown is true, which is
                        // the opposite of HeatProcessTimeSpan.
                        if (isVisible)
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_internalCoilCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(20));
                            // UseMiscUnit picks the unit in the label and description:
                            // kilocalories per hour when set, watts otherwise. This case changes
                            // only the text, not the value.
                            if ((this as BasicHeatExchanger).UseMiscUnit)
                            {
                                attrList.Add(new DisplayNameAttribute("Заданный тепловой поток, [ккал/ч]"));
                                attrList.Add(new DescriptionAttribute("Заданный тепловой поток в аппарате, [ккал/ч]"));
                            }
                            else
                            {
                                attrList.Add(new DisplayNameAttribute("Заданный тепловой поток, [Вт]"));
                                attrList.Add(new DescriptionAttribute("Заданный тепловой поток в аппарате, [Вт]"));
                            }
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "RingCount":
                        // The turn count is shown for coil and jacket only outside the coefficient
                        // mode and the approximate calculation; every other type hides it.
                        if (string.Equals(GetType().Name, "InternalCoil"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(55));
                            attrList.Add(new DisplayNameAttribute("Количество витков"));
                            attrList.Add(new DescriptionAttribute("Количество витков змеевика"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        else
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(55));
                                attrList.Add(new DisplayNameAttribute("Количество витков"));
                                attrList.Add(new DescriptionAttribute("Количество витков рубашки"));
                                attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        break;

                    case "JacketWallThickness":
                        // This jacket-only entry is the thickness of the jacket itself. It is
                        // separate from WallThickness, which for a jacket labels the vessel wall.
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(30));
                            attrList.Add(new DisplayNameAttribute("Толщина стенки рубашки, [мм]"));
                            attrList.Add(new DescriptionAttribute("Толщина стенки рубашки, [мм]"));
                            attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        break;
                    #endregion
                    #region InsulationTemperature, InsulationMaterialSubstance
                    case "InsulationTemperature":
                        // The insulation entries are jacket-only and grouped under the insulation
                        // category. That category is numbered 5, so it follows the apparatus
                        // groups. Other types hide them. No calculation-type check is made.
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_insulationCategory));
                            attrList.Add(new PropertyOrderAttribute(20));
                            attrList.Add(new DisplayNameAttribute("Температура изоляции, [гр.С]"));
                            attrList.Add(new DescriptionAttribute("Температура внешнего слоя изоляции, [гр.С]"));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "InsulationMaterialSubstance":
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_insulationCategory));
                            attrList.Add(new PropertyOrderAttribute(10));
                            attrList.Add(new DisplayNameAttribute("Материал изоляции, [мм]"));
                            attrList.Add(new DescriptionAttribute("Материал изоляции рубашки, [мм]"));
                            // A single substance is picked through SubstancesEditor, unlike the
                            // mixture collection editor used for Mix1 and Mix2.
                            attrList.Add(new EditorAttribute(typeof(SubstancesEditor), typeof(UITypeEditor)));
                            attrList.Add(new TypeConverterAttribute(typeof(SubstancesTypeConverter)));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    #region JacketType, A, B
                    case "JacketType":
                        // JacketType drives the CoilTubeDiameter, IsWelded, AirLayerThickness, A
                        // and B cases. It is itself shown for a jacket outside the coefficient
                        // mode and hidden for other types.
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                            attrList.Add(new PropertyOrderAttribute(10));
                            attrList.Add(new TypeConverterAttribute(typeof(EnumTypeConverter)));
                            attrList.Add(new DisplayNameAttribute("Тип рубашки"));
                            attrList.Add(new DescriptionAttribute("Тип рубашки аппарата"));
                            attrList.Add(new BrowsableAttribute(
                                    (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "A":
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            // A is reused for three jacket profiles with different meanings: the
                            // flange width A of an angle, the height of a half-tube and the height
                            // of a channel. Any other jacket type, such as Tube, hides it. Each
                            // visible variant is again hidden in the coefficient mode.
                            if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Angle)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(25));
                                attrList.Add(new DisplayNameAttribute("Ширина уголка A, [мм]"));
                                attrList.Add(new DescriptionAttribute("Внешняя ширина A полки уголка AxB рубашки, [мм]"));
                                attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.SemiTube)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(25));
                                attrList.Add(new DisplayNameAttribute("Высота полутрубы, [мм]"));
                                attrList.Add(new DescriptionAttribute("Внешняя высота рубашки из полутрубы, [мм]"));
                                attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Channel)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(25));
                                attrList.Add(new DisplayNameAttribute("Высота швеллера, [мм]"));
                                attrList.Add(new DescriptionAttribute("Внешняя высота швеллера, [мм]"));
                                attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;

                    case "B":
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            // B exists only for angle and channel profiles, where it is the second
                            // flange width or the channel width. A half-tube jacket, and every
                            // other jacket type, hides it.
                            if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Angle)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(27));
                                attrList.Add(new DisplayNameAttribute("Ширина уголка B, [мм]"));
                                attrList.Add(new DescriptionAttribute("Внешняя ширина B полки уголка AxB рубашки, [мм]"));
                                attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else if ((GetPropertyOwner(pd) as Jacket).JacketType == Jacket.JaketTypes.Channel)
                            {
                                attrList.Add(new BrowsableAttribute(true));
                                attrList.Add(new CategoryAttribute(_apparatCategories[1]));
                                attrList.Add(new PropertyOrderAttribute(27));
                                attrList.Add(new DisplayNameAttribute("Ширина швеллера, [мм]"));
                                attrList.Add(new DescriptionAttribute("Внешняя ширина рубашки из швеллера, [мм]"));
                                attrList.Add(new BrowsableAttribute(
                                        (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            }
                            else
                            {
                                attrList.Add(new BrowsableAttribute(false));
                            }
                        }
                        break;
                    #endregion
                    #region EnvironmentTemperature, EquivalentDiameter, FlowArea, PlateCount, PressureLoss
                    case "EnvironmentTemperature":
                        // The ambient temperature sits in the insulation group with key 25, next
                        // to InsulationTemperature's 20; non-jacket types hide it.
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_insulationCategory));
                            attrList.Add(new PropertyOrderAttribute(25));
                            attrList.Add(new DisplayNameAttribute("Температура окружающей среды, [гр.С]"));
                            attrList.Add(new DescriptionAttribute("Температура окружающей среды, [гр.С]"));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "EquivalentDiameter":
                        // The four plate-only geometry entries (equivalent diameter, flow area,
                        // plate count and pressure loss) follow one pattern. Each is shown for
                        // Plate outside the coefficient mode and hidden for every other type.
                        if (string.Equals(GetType().Name, "Plate"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(25));
                            attrList.Add(new DisplayNameAttribute("Экв.диаметр каналов, [мм]"));
                            attrList.Add(new DescriptionAttribute("Эквивалентный диаметр каналов теплообменника, [мм]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "FlowArea":
                        if (string.Equals(GetType().Name, "Plate"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(30));
                            attrList.Add(new DisplayNameAttribute("Площадь сечения, [кв.м]"));
                            attrList.Add(new DescriptionAttribute("Площадь поперечного сечения каналов, [кв.м]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "PlateCount":
                        if (string.Equals(GetType().Name, "Plate"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(35));
                            attrList.Add(new DisplayNameAttribute("Количество пластин, [шт.]"));
                            attrList.Add(new DescriptionAttribute("Количество пластин теплообменника, [шт.]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;

                    case "PressureLoss":
                        if (string.Equals(GetType().Name, "Plate"))
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(23));
                            attrList.Add(new DisplayNameAttribute("Потери напора, [МПа]"));
                            attrList.Add(new DescriptionAttribute("Допустимые потери напора, [МПа]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    #region IsLiquid1, IsLiquid2
                    case "IsLiquid1":
                        // The liquid-or-gas choice is the inverse of the phase-change entries: it
                        // is shown only for a medium with NoAggregativeChange. For side 1,
                        // therefore, IsLiquid1 and the Pressure1 gate are never open at the same
                        // time.
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            attrList.Add(new DisplayNameAttribute("Агрегатное состояние"));
                            attrList.Add(new DescriptionAttribute("Агрегатное состояние вещества/смеси (жидкое или газообразное)"));
                            attrList.Add(new PropertyOrderAttribute(5));
                            attrList.Add(new TypeConverterAttribute(typeof(IsLiquidTypeConverter)));
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[0]));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[0]));
                                    break;
                                case "Plate":
                                    attrList.Add(new CategoryAttribute(_plateCategories[0]));
                                    break;
                                case "InternalCoil":
                                    attrList.Add(new CategoryAttribute(_internalCoilCategories[0]));
                                    break;
                                case "Jacket":
                                    attrList.Add(new CategoryAttribute(_jacketCategories[0]));
                                    break;
                            }
                        }
                        break;

                    case "IsLiquid2":
                        if ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange)
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        else
                        {
                            attrList.Add(new DisplayNameAttribute("Агрегатное состояние"));
                            attrList.Add(new DescriptionAttribute("Агрегатное состояние вещества/смеси (жидкое или газообразное)"));
                            attrList.Add(new PropertyOrderAttribute(5));
                            attrList.Add(new TypeConverterAttribute(typeof(IsLiquidTypeConverter)));
                            switch (GetType().Name)
                            {
                                case "AnnularTube":
                                    attrList.Add(new CategoryAttribute(_annularTubeCategories[1]));
                                    break;
                                case "ShellAndTube":
                                    attrList.Add(new CategoryAttribute(_shellAndTubeCategories[1]));
                                    break;
                                case "Plate":
                                    attrList.Add(new CategoryAttribute(_plateCategories[1]));
                                    break;
                                case "InternalCoil":
                                    // Coil and jacket hide the apparatus-side state even when the
                                    // medium keeps its phase. The through-flow types show it in
                                    // the second-medium group.
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                                case "Jacket":
                                    attrList.Add(new BrowsableAttribute(false));
                                    break;
                            }
                        }
                        break;
                    #endregion
                    #region UseTemperature
                    case "UseTemperature":
                        // Shell-and-tube only; other types leave with an empty list and keep their
                        // declaration.
                        if (!string.Equals(GetType().Name, "ShellAndTube"))
                            break;
                        // Shown when some side both changes phase and is the product. Per its
                        // description, it decides whether that side's start and end temperatures
                        // are entered or taken as the evaporation or condensation temperature.
                        // Example: HeatProcess2 Vaporation with IsProduct2 true shows it.
                        // Vaporation with only medium 1 as product hides it unless side 1 also
                        // changes phase.
                        if (((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess1 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange && (GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct1) ||
                            ((GetPropertyOwner(pd) as BasicHeatExchanger).HeatProcess2 != BasicHeatExchanger.HeatProcesses.NoAggregativeChange && (GetPropertyOwner(pd) as BasicHeatExchanger).IsProduct2))
                        {
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                attrList.Add(new CategoryAttribute(_calculationCategories[1]));
                            }
                            else
                            {
                                attrList.Add(new CategoryAttribute(_calculationCategories[0]));
                            }
                            attrList.Add(new PropertyOrderAttribute(10));
                            attrList.Add(new TypeConverterAttribute(typeof(UseTemperatureTypeConverter)));
                            // Hidden in the coefficient mode even when the side test above passes.
                            attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                            attrList.Add(new DisplayNameAttribute("Нач. и конечн. темп-ра продукта"));
                            attrList.Add(new DescriptionAttribute("Начальная и конечная температура продукта задается, или равна температуре испарения/конденсации"));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    #region CalculationType
                    case "CalculationType":
                        // Both entries of _calculationCategories hold the same text, so the Jacket
                        // branch and the other branch put the calculation type in the same group.
                        if (string.Equals(GetType().Name, "Jacket"))
                        {
                            attrList.Add(new CategoryAttribute(_calculationCategories[1]));
                        }
                        else
                        {
                            attrList.Add(new CategoryAttribute(_calculationCategories[0]));
                        }
                        // CalculationType gets no BrowsableAttribute, so it stays visible under
                        // its declared attributes. Many other cases read its value to decide their
                        // own visibility.
                        attrList.Add(new PropertyOrderAttribute(10));
                        attrList.Add(new TypeConverterAttribute(typeof(EnumTypeConverter)));
                        attrList.Add(new DisplayNameAttribute("Тип расчета"));
                        attrList.Add(new DescriptionAttribute("Тип расчета теплообменного устройства (ориентировочный, поверочный или по заданному коэффициенту теплопередачи)"));
                        break;
                    #endregion
                    #region HeatTransferCoefficient
                    case "HeatTransferCoefficient":
                        attrList.Add(new PropertyOrderAttribute(20));
                        attrList.Add(new EditorAttribute(typeof(HeatTransferCoefficientEditor), typeof(UITypeEditor)));
                        // The coefficient is shown only when CalculationType is
                        // ByHeatTransferCoefficient, the mode in which much of the geometry above
                        // is hidden. It is edited through HeatTransferCoefficientEditor and
                        // labelled in kcal/(h·m²·°C) when UseMiscUnit is set, W/(m²·K) otherwise.
                        if ((this as BasicHeatExchanger).CalculationType == BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient)
                        {
                            attrList.Add(new BrowsableAttribute(true));
                            if (string.Equals(GetType().Name, "Jacket"))
                            {
                                attrList.Add(new CategoryAttribute(_calculationCategories[1]));
                            }
                            else
                            {
                                attrList.Add(new CategoryAttribute(_calculationCategories[0]));
                            }
                            if ((this as BasicHeatExchanger).UseMiscUnit)
                            {
                                attrList.Add(new DisplayNameAttribute("Коэфф-т теплопередачи, [ккал/(ч.*м.кв.*гр.C)]"));
                                attrList.Add(new DescriptionAttribute("Ориентировочное значение коэффициента теплопередачи, [ккал/(ч.*м.кв.*гр.C)]"));
                            }
                            else
                            {
                                attrList.Add(new DisplayNameAttribute("Коэфф-т теплопередачи, [Вт/(м.кв.*К)]"));
                                attrList.Add(new DescriptionAttribute("Ориентировочное значение коэффициента теплопередачи, [Вт/(м.кв.*К)]"));
                            }
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    #region ShellAndTubeCharacteristics
                    case "ShellAndTubeCharacteristics":
                        // The catalogue pick is a shell-and-tube entry shown only outside the
                        // coefficient mode and the approximate calculation; other types hide it.
                        // ShellDiameter below uses the same rule and the same key, 15.
                        if (string.Equals(GetType().Name, "ShellAndTube"))
                        {
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(15));
                            attrList.Add(new DisplayNameAttribute("Теплообменник из каталога"));
                            attrList.Add(new DescriptionAttribute("Стандартный теплообменник из каталога"));
                            attrList.Add(new EditorAttribute(typeof(ShellAndTubeEditor), typeof(UITypeEditor)));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    #region ShellDiameter
                    case "ShellDiameter":
                        if (string.Equals(GetType().Name, "ShellAndTube"))
                        {
                            attrList.Add(new CategoryAttribute(_apparatCategories[0]));
                            attrList.Add(new PropertyOrderAttribute(15));
                            attrList.Add(new DisplayNameAttribute("Диаметр кожуха, [мм]"));
                            attrList.Add(new DescriptionAttribute("Внутренний диаметр кожуха, [мм]"));
                            attrList.Add(new BrowsableAttribute(
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient &&
                                (this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ApproximateСalculation));
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    #region RequiredHeatExchangersCount
                    case "RequiredHeatExchangersCount":
                        // The number of catalogue exchangers to search for is tied to the
                        // approximate calculation. Outside that mode every type hides it. Inside
                        // it, ShellAndTube shows it, and other types get no attributes for it at
                        // all.
                        if ((this as BasicHeatExchanger).CalculationType == BasicHeatExchanger.CalculationTypes.ApproximateСalculation)
                        {
                            if (string.Equals(GetType().Name, "ShellAndTube"))
                            {
                                attrList.Add(new CategoryAttribute(_calculationCategories[0]));
                                // Within the approximate calculation this expression is always
                                // true, so it only confirms that the entry is visible.
                                attrList.Add(new BrowsableAttribute((this as BasicHeatExchanger).CalculationType != BasicHeatExchanger.CalculationTypes.ByHeatTransferCoefficient));
                                attrList.Add(new DisplayNameAttribute("Кол-во искомых теплообменников, [шт.]"));
                                attrList.Add(new DescriptionAttribute("Максимальное количество подходящих стандартных теплообменников, которое будет выбрано из каталога, [шт.]"));
                                attrList.Add(new PropertyOrderAttribute(15));
                            }
                        }
                        else
                        {
                            attrList.Add(new BrowsableAttribute(false));
                        }
                        break;
                    #endregion
                    // Any property name not listed passes with an empty list and keeps only its
                    // declared attributes.
                    default:
                        break;
                }

                // CreateProperty builds a new descriptor from pd plus attrList. Passing
                // pd.ComponentType keeps the new descriptor bound to the same property on the
                // owning type, so value reads and writes are unchanged. Where attrList adds an
                // attribute whose type the declaration already has, the added one is used.
                PropertyDescriptor pdEx = TypeDescriptor.CreateProperty(pd.ComponentType, pd, attrList.ToArray());
                props.Add(pdEx);
            }

            // The true argument makes the returned collection read-only, so callers cannot add or
            // remove descriptors from it. A fresh collection is built on every query.
            return new PropertyDescriptorCollection(props.ToArray(), true);
        }

        #endregion

        #region Поля
        /// <summary>
        /// Category names per exchanger type: index 0 is the first medium and index 1 the second.
        /// The leading digits are part of the names. Alphabetical category sorting in a grid
        /// therefore puts the calculation settings (1) first, then the two media (2 and 3), the
        /// apparatus (4) and the insulation (5).
        /// </summary>
        static private string[] _annularTubeCategories = new string[] { "2. Внутренняя труба", "3. Внешняя труба" };
        static private string[] _shellAndTubeCategories = new string[] { "2. Трубное пространство", "3. Межтрубное пространство" };
        static private string[] _plateCategories = new string[] { "2. Первый контур", "3. Второй контур" };
        /// <summary>
        /// Coil and jacket share the text of index 1. Code that uses _internalCoilCategories[1] for
        /// a jacket, as Volume, HeatProcessTimeSpan, IsHeatFlowKnown and SetHeatFlow do, still
        /// places the entry in the jacket's apparatus-side group.
        /// </summary>
        static private string[] _internalCoilCategories = new string[] { "2. Пространство змеевика", "3. Пространство аппарата" };
        static private string[] _jacketCategories = new string[] { "2. Пространство рубашки", "3. Пространство аппарата" };
        /// <summary>
        /// Index 0 is the apparatus group for annular-tube, shell-and-tube and plate exchangers,
        /// and index 1 is the group for coil and jacket; both names start with 4.
        /// </summary>
        static private string[] _apparatCategories = new string[] { "4. Теплообменник", "4. Аппарат с теплообменным устр-вом" };
        /// <summary>
        /// Used only by the jacket-only insulation and ambient-temperature entries.
        /// </summary>
        static private string _insulationCategory = "5. Изоляция рубашки";
        /// <summary>
        /// Both entries hold identical text, so the Jacket checks that pick index 1 end up in the
        /// same group as index 0.
        /// </summary>
        static private string[] _calculationCategories = new string[] { "1. Параметры расчета", "1. Параметры расчета" };
        #endregion
    }
}
