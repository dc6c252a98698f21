// The native layer that the wrappers call, written in C# inside the library.
namespace mellanor
{
    internal struct barProfileSet
    {
    }

    internal struct blankColorSchemeSet
    {
    }

    internal struct colorSet
    {
    }

    internal struct blankGeometrySet
    {
    }

    internal struct blankGeometryGroupSet
    {
    }

    internal struct blankTypeSet
    {
    }

    internal static class categoryMappingType
    {
        internal enum eCategoryMappingType
        {
        }
    }

    internal struct categoryMapping
    {
        internal categoryMappingType.eCategoryMappingType type;
        internal int number;
    }

    internal unsafe struct categoryMappingSet
    {
        internal categoryMapping* mappings;
        internal int count;
    }
}

namespace fmdentaldb
{
    internal struct materialSet
    {
    }
}

namespace Sylenix.DentalDB
{
    using mellanor;

    internal static class Module1
    {
        // Release steps of the sets: nothing in this library hands a wrapper a native instance,
        // so there is nothing to free.
        internal static void qec() { }
        internal static void qoc() { }
        internal static void qji() { }
        internal static void qlp() { }
        internal static void qmc() { }
        internal static void riw() { }

        // The first number at or after startingFrom that no mapping of that type uses; a null set is empty.
        internal static unsafe int qnp(categoryMappingSet* set, categoryMappingType.eCategoryMappingType type, int startingFrom)
        {
            int number = startingFrom;
            bool taken = true;
            while (taken)
            {
                taken = false;
                for (int i = 0; set != null && i < set->count; i++)
                {
                    if (set->mappings[i].type == type && set->mappings[i].number == number)
                    {
                        number++;
                        taken = true;
                    }
                }
            }
            return number;
        }

        // Whether the set holds a mapping of that type; a null set is empty.
        internal static unsafe bool qnq(categoryMappingSet* set, categoryMappingType.eCategoryMappingType type)
        {
            for (int i = 0; set != null && i < set->count; i++)
            {
                if (set->mappings[i].type == type)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
