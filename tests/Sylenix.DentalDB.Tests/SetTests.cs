/*
 * Checks the set wrappers through their public members and the Module1 helpers qnp and qnq
 * directly. The direct tests build a native categoryMappingSet over a pinned managed array, so the
 * search logic runs with no wrapper involved.
 */
using System;
using mellanor;
using Xunit;
using NativeType = mellanor.categoryMappingType.eCategoryMappingType;

namespace Sylenix.DentalDB.Tests
{
    public class SetTests
    {
        [Fact]
        public void EverySetCanBeDisposedTwice()
        {
            IDisposable[] sets =
            {
                new BarProfileSet(), new BlankColorSchemeSet(), new ColorSet(), new BlankGeometrySet(),
                new BlankGeometryGroupSet(), new BlankTypeSet(), new CategoryMappingSet(), new MaterialSet(),
            };
            foreach (IDisposable set in sets)
            {
                set.Dispose();
                // A second Dispose on the same set must not throw.
                set.Dispose();
            }
        }

        [Fact]
        public void NewCategoryMappingSetIsEmpty()
        {
            using var set = new CategoryMappingSet();
            Assert.False(set.HasMapping((CategoryMappingType)1));
            // With no mappings, the starting number itself is free.
            Assert.Equal(5, set.GetNextFreeNumber((CategoryMappingType)1, 5));
        }

        // Out of order on purpose: type 1 holds 6 before 5.
        private static readonly categoryMapping[] Mappings =
        {
            new categoryMapping { type = (NativeType)1, number = 6 },
            new categoryMapping { type = (NativeType)1, number = 5 },
            new categoryMapping { type = (NativeType)2, number = 7 },
        };

        [Fact]
        public unsafe void NextFreeNumberSkipsOnlyNumbersOfTheSameType()
        {
            // Pinning keeps the array in place while the struct holds a raw pointer to it.
            fixed (categoryMapping* mappings = Mappings)
            {
                var set = new categoryMappingSet { mappings = mappings, count = Mappings.Length };
                // From 5, the first pass meets 5 at index 1 and moves to 6, but index 0 is already
                // behind it. A second pass then finds 6 and moves to 7, and a third finds nothing.
                Assert.Equal(7, Module1.qnp(&set, (NativeType)1, 5));
                Assert.Equal(8, Module1.qnp(&set, (NativeType)2, 7));
                // Type 2 only uses 7, so 5 stays free.
                Assert.Equal(5, Module1.qnp(&set, (NativeType)2, 5));
            }
        }

        [Fact]
        public unsafe void HasMappingOnlyForTypesInTheSet()
        {
            fixed (categoryMapping* mappings = Mappings)
            {
                var set = new categoryMappingSet { mappings = mappings, count = Mappings.Length };
                Assert.True(Module1.qnq(&set, (NativeType)2));
                // No mapping has type 3.
                Assert.False(Module1.qnq(&set, (NativeType)3));
            }
        }
    }
}
