// Stand-in for the Advanced Inspector editor plug-in: only the attributes SetAllCars carries.
// The inspector's buttons are the host's part: it calls the [Inspect] methods.
using System;

namespace AdvancedInspector;

public enum CollectionDisplay { DropDown }

public enum EnumDisplay { Button }

public class AdvancedInspectorAttribute : Attribute
{
    public AdvancedInspectorAttribute(bool inspectDefaultItems, bool showScript) { }
}

public class InspectAttribute : Attribute { }

public class SpacingAttribute : Attribute
{
    public int Before, After;
}

public class TabAttribute : Attribute
{
    public TabAttribute(object tab) { }
}

public class CollectionAttribute : Attribute
{
    public CollectionDisplay Display;
}

public class EnumAttribute : Attribute
{
    public EnumAttribute(EnumDisplay display) { }
}
