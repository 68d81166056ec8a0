/*
 * Drives three windows through their own controls, found by name once FormDriver has shown them.
 * The compare-target window's group check boxes follow their items, and Apply writes the choice
 * into the preset. The settings window's OK saves the user settings. The error dialog shows an
 * exception's message, type and stack trace.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;
using CompareTool.Properties;
using CompareTool.Target;
using Xunit;

namespace CompareTool.Tests
{
    /// <summary>The target choice, settings and error windows.</summary>
    [Collection("Forms")]
    public class FormDialogsTests
    {
        [Fact]
        public void TheTargetGroupBoxesFollowTheirItemsAndApplyWritesThePreset()
        {
            // Init receives this preset object, and Apply writes into it, which the last assertion
            // reads back.
            var preset = new TargetPresets().GetPresetCopy(1);
            using var form = new SelectCompareTargetForm();
            form.Init(preset);
            FormDriver.Show(form);
            bool[] Boxes(params string[] names) => names.Select(n => form.Find<C1CheckBox>(n + "CheckBox").Checked).ToArray();
            // The accessibility default action clicks the box the way a user would, so the box's
            // own handlers run; setting Checked directly would not run them.
            void Click(string name) => form.Find<C1CheckBox>(name + "CheckBox").AccessibilityObject.DoDefaultAction();

            Click("FormVBA");
            // Preset 1 starts with FormVBA checked. Unchecking it also clears the Form and AllVBA
            // group boxes, which stay checked only while all their items are, and leaves Report
            // alone.
            Assert.Equal(new[] { false, false, false, true }, Boxes("FormVBA", "Form", "AllVBA", "Report"));
            Click("AllVBA");
            // Checking AllVBA checks every VBA item, and with that Form and All become fully
            // checked again.
            Assert.Equal(new[] { true, true, true }, Boxes("FormVBA", "Form", "All"));
            Click("Module");
            // Clicking Module clears both module kinds, and with them AllVBA and All, while
            // ReportVBA stays checked.
            Assert.Equal(new[] { false, false, false, false, true }, Boxes("StandardModule", "ClassModule", "AllVBA", "All", "ReportVBA"));

            form.Find<Button>("ApplyButton").PerformClick();

            Assert.Equal(DialogResult.OK, form.DialogResult);
            // Only the two module kinds end up off, matching the clicks above.
            Assert.Equal(new[] { true, true, true, true, false, false }, new[] { preset.FormDesign, preset.FormVBA, preset.ReportDesign, preset.ReportVBA, preset.StandardModule, preset.ClassModule });
        }

        [Fact]
        public void OkSavesTheSettings()
        {
            // The current values are kept here and written back in finally, so the test leaves the
            // user's settings unchanged.
            var (condition, ignoreCase) = (Settings.Default.CompareCacheCondition, Settings.Default.CodeIgnoreCase);
            try
            {
                using var form = FormDriver.Show(new SettingForm());
                // Setting the index to 1 - condition swaps 0 and 1, so the test relies on the
                // stored condition being one of the first two entries.
                form.Find<ComboBox>("CompareCacheConditionComboBox").SelectedIndex = 1 - condition;
                form.Find<CheckBox>("CodeIgnoreCaseCheckBox").Checked = !ignoreCase;

                form.Find<Button>("OkButton").PerformClick();

                // Reload reads the saved store, which proves OK saved the values rather than only
                // changing them in memory.
                Settings.Default.Reload();
                Assert.Equal((DialogResult.OK, 1 - condition, !ignoreCase), (form.DialogResult, Settings.Default.CompareCacheCondition, Settings.Default.CodeIgnoreCase));
            }
            finally
            {
                (Settings.Default.CompareCacheCondition, Settings.Default.CodeIgnoreCase) = (condition, ignoreCase);
                Settings.Default.Save();
            }
        }

        [Fact]
        public void TheErrorDialogShowsTheExceptionsMessageAndType()
        {
            using var form = FormDriver.Show(new ErrorDialog { Exception = new InvalidOperationException("Access が応答しません") });

            // Message, type name in brackets, and the stack trace starting with "at" are joined by
            // CRLF in this order.
            Assert.StartsWith("Access が応答しません\r\n(InvalidOperationException)\r\nat ", form.Find<TextBox>("ErrorMessageTextBox").Text);
        }
    }
}
