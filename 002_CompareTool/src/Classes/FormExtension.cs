/*
 * Sizes and places WinForms windows and refreshes layout of C1 sizer controls and image
 * checkboxes. Window sizes are kept at a 144 DPI base: GetSizeByBaseDpi converts a size down to
 * that base, and LoadWindowSize scales a stored size back up to the form's DeviceDpi. The
 * recursive collectors walk the whole control tree depth-first and feed the two form-level
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1SplitContainer;
using C1.Win.C1Sizer;
using System.Windows.Forms;
using System.Drawing;

namespace CompareTool.Classes {
	static public class FormExtension {
		public static void LoadWindowSize(this Form form, Size size, bool resizeSizer = true) {

			if (resizeSizer) {
				// グリッド配下にあるC1Sizerサイズ調整
				var resizeControls = GetControlsToResize(form, 1);
				// Sizers are restored outermost first, with depth 1 meaning a direct child of the
				// form, then by TabIndex among controls at the same depth.
				foreach (var c in resizeControls.Where(c => c.Item2 is C1Sizer).OrderBy(c => c.Item1).ThenBy(c => c.Item2.TabIndex)) {
					(c.Item2 as C1Sizer).ImportCellPositions();
				}
			}

			if (size.IsEmpty) {
				// 未指定の場合は最小サイズ
				size = form.MinimumSize;
			}

			// Example at DeviceDpi 96: a stored width of 1200 becomes 1200*96/144 = 800, is then
			// capped at the working-area width, and is raised to at least the MinimumSize width;
			// integer division truncates.
			var sizeFixed = new Size(
					Math.Max(Math.Min(size.Width * form.DeviceDpi / 144, Screen.PrimaryScreen.WorkingArea.Width), form.MinimumSize.Width)
					, Math.Max(Math.Min(size.Height * form.DeviceDpi / 144, Screen.PrimaryScreen.WorkingArea.Height), form.MinimumSize.Height)
				);

			form.Size = sizeFixed;

			// Centres the window in the primary screen working area; after the clamp above it fits
			// unless MinimumSize exceeds that area.
			form.Location = new Point(
					(Screen.PrimaryScreen.WorkingArea.Width - form.Width) / 2
					, (Screen.PrimaryScreen.WorkingArea.Height - form.Height) / 2
				);
		}

		public static Size GetSizeByBaseDpi(this Form form, Size? size = null) {
			var s = size == null ? form.Size : (Size)size;
			// Inverse of the scaling in LoadWindowSize; at DeviceDpi 192 an 800-pixel width is
			// stored as 600.
			return new Size(
				s.Width * 144 / form.DeviceDpi,
				s.Height * 144 / form.DeviceDpi
			);
		}
		static public List<(int, Control)> GetControlsToResize(Control parent, int depth) {
			var controls = new List<(int, Control)>();

			foreach (Control c in parent.Controls) {
				if (c is C1Sizer || c is C1SplitContainer) {
					controls.Add((depth, c));
				}

				if (c.HasChildren) {
					controls.AddRange(GetControlsToResize(c, depth + 1));
				}
			}

			return controls;
		}

		public static void ResetCheckboxsWithImage(this Form form) {
			GetCheckboxsWithImage(form).ForEach(c => {
				var checkBox = c as CheckBox;

				// Icon side is three quarters of the client height, e.g. a checkbox 24 pixels high
				// gets an 18-pixel square image.
				var size = checkBox.ClientSize.Height * 3 / 4;
				// The scaled bitmap is built from the old image, so disposing that image must stay
				// after this line.
				var bitmap = new Bitmap(checkBox.Image, new Size(size, size));
				if (checkBox.Image != null) {
					checkBox.Image.Dispose();
				}
				checkBox.Image = bitmap;
			});
		}

		static public List<Control> GetCheckboxsWithImage(Control parent) {
			var controls = new List<Control>();

			foreach (Control c in parent.Controls) {
				if (c is CheckBox && (c as CheckBox).Image != null) {
					controls.Add(c);
				}

				if (c.HasChildren) {
					controls.AddRange(GetCheckboxsWithImage(c));
				}
			}

			return controls;
		}
	}
}
