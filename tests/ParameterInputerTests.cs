/*
 * Drives the parameter input controls directly, without a form: a numeric field with a range and a
 * blocked zone, an enumerated field, and an expander holding two fields. Each numeric test starts
 * from Field(), whose LocalValue of 4500 is the baseline. Value is compared against it for
 * IsModified, and RestoreValue returns to it.
 */
using System;
using LanmeTra.Develop.UI.Controls;
using Xunit;

namespace JaltaVik.Tests
{
    public class ParameterInputerTests
    {
        static NumericalParameterInputer Field()
        {
            var field = new NumericalParameterInputer { Minimum = 0, Maximum = 7000, NotAvailableString = "N/A" };
            // Blocks the span from 1 to 3999, leaving 0 and the upper part of the 0 to 7000 range
            // valid.
            field.AddInvalidZone(1, 3999);
            field.LocalValue = 4500;
            return field;
        }

        [Fact]
        public void EditingRestoringAndModifiedFlag()
        {
            var field = Field();
            int changes = 0;
            field.ValueChanged += (s, e) => changes++;
            Assert.False(field.IsModified);
            field.Value = 5000;
            Assert.True(field.IsModified);
            field.RestoreValue();
            Assert.Equal(4500, field.Value);
            Assert.False(field.IsModified);
            // ValueChanged fired once for the edit to 5000 and once for the restore to 4500.
            Assert.Equal(2, changes);
        }

        [Fact]
        public void RangeAndInvalidZoneLimitTheValue()
        {
            var field = Field();
            // 2000 lies in the blocked zone and is refused, leaving 4500, whereas 9000 above the
            // maximum is clamped to 7000 rather than refused.
            field.Value = 2000;
            Assert.Equal(4500, field.Value);
            field.Value = 0;
            Assert.Equal(0, field.Value);
            field.Value = 9000;
            Assert.Equal(7000, field.Value);
        }

        [Fact]
        public void FetchTakesOnlyAnAvailableRemoteValue()
        {
            var field = Field();
            field.IsRemoteValueAvailable = false;
            // With the remote side marked unavailable, fetching leaves the current value alone.
            field.FetchValueFromRemote();
            Assert.Equal(4500, field.Value);
            // Setting RemoteValue marks it available; the fetched 6000 then differs from the local
            // 4500, so the field counts as modified.
            field.RemoteValue = 6000;
            Assert.True(field.IsRemoteValueAvailable);
            field.FetchValueFromRemote();
            Assert.Equal(6000, field.Value);
            Assert.True(field.IsModified);
        }

        [Fact]
        public void EnumeratedFieldTakesOnlyListedValues()
        {
            var field = new EnumeratedParameterInputer();
            field.AddEnum("Hold", 0);
            field.AddEnum("Free", 1);
            field.LocalValue = 0;
            // 5 is not a listed enum value and is ignored.
            field.Value = 5;
            Assert.Equal(0, field.Value);
            field.Value = 1;
            Assert.True(field.IsModified);
        }

        [Fact]
        public void ExpanderCollapsesAndExpandsWithItsHeight()
        {
            var expander = new Expander { Width = 300, Text = "Group" };
            expander.Controls.Add(Field());
            expander.Controls.Add(Field());
            int expanded = expander.Height;
            // The expanded height must cover at least the 24-pixel collapsed height plus 26 per
            // contained field.
            Assert.True(expanded >= 24 + 2 * 26);
            int events = 0;
            expander.ExpandStatusChanged += (s, e) => events++;
            expander.Collapse();
            Assert.Equal(24, expander.Height);
            // A second Collapse while already collapsed raises no event, so only the collapse and
            // the expand are counted.
            expander.Collapse();
            expander.Expand();
            Assert.Equal(expanded, expander.Height);
            Assert.Equal(2, events);
        }
    }
}
