using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Fenmenia.PXI.Maestro.UI.Common;

namespace Fenmenia.PXI.Example
{
	static partial class Program
	{
		/// <summary>One struct of each Maestro UI plug-in, by plug-in name.</summary>
		static readonly Dictionary<string, Type> Editable = new Dictionary<string, Type>
		{
			{ "bluetooth", typeof(Fenmenia.PXI.Maestro.UI.Bluetooth.afPtBluetooth_DetectedBitPattern_t) },
			{ "umtsdownlink", typeof(Fenmenia.PXI.Maestro.UI.UmtsDownlink.afPtUmtsDownlink_SpectrumMaskPoint_t) },
			{ "wlan", typeof(Fenmenia.PXI.Maestro.UI.WLan.afPtWLan_Complex_Polar_t) },
			{ "lteuplink", typeof(Fenmenia.PXI.Maestro.UI.LteUplink.afPtLteUplink_AclrConfig_t) },
		};

		/// <summary>The host's object that the grid shows: one property that opens the ObjectEditor.</summary>
		class Setting
		{
			[Editor(typeof(ObjectEditor), typeof(UITypeEditor))]
			public object Value { get; set; }
		}

		/// <summary>The host's editor service: shows the editor form, prints what it shows and presses OK after a while.</summary>
		class EditorService : IServiceProvider, IWindowsFormsEditorService
		{
			public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
			public void CloseDropDown() { }
			public void DropDownControl(Control control) { }
			public DialogResult ShowDialog(Form form)
			{
				var timer = new Timer { Interval = 1500 };
				timer.Tick += (s, e) => { timer.Stop(); form.DialogResult = DialogResult.OK; };
				form.Shown += (s, e) =>
				{
					Console.WriteLine("editor form \"{0}\" shows:", form.Text);
					foreach (GridItem item in Items(form.Controls.OfType<PropertyGrid>().Single().SelectedGridItem))
						if (item.GridItemType == GridItemType.Property)
							Console.WriteLine("  {0} = {1}", item.Label, item.PropertyDescriptor.Converter.ConvertToString(item.Value));
					timer.Start();
				};
				return form.ShowDialog();
			}
		}

		/// <summary>Every item of the grid that holds the given item.</summary>
		static IEnumerable<GridItem> Items(GridItem item)
		{
			while (item.Parent != null)
				item = item.Parent;
			var items = new List<GridItem> { item };
			for (int k = 0; k < items.Count; k++)
				items.AddRange(items[k].GridItems.Cast<GridItem>());
			return items;
		}

		/// <summary>edit [plug-in] [text]: shows a struct of the plug-in (bluetooth, umtsdownlink, wlan, lteuplink) in a
		/// PropertyGrid, opens its ObjectEditor the way the grid's "..." button does, presses OK after a while and prints
		/// the struct.</summary>
		[Command("edit")]
		static void Edit(string[] args)
		{
			Type type = Editable[args.Length > 0 ? args[0] : Editable.Keys.First()];
			var setting = new Setting { Value = args.Length > 1 ? TypeConversion.ConvertStringToType(args[1], type) : Activator.CreateInstance(type) };
			Console.WriteLine("{0}: {1}", type.Name, setting.Value);
			var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = setting };
			var host = new Form { Text = "edit " + type.Name };
			host.Controls.Add(grid);
			host.Shown += (s, e) =>
			{
				GridItem item = Items(grid.SelectedGridItem).First(i => i.Label == "Value");
				item.Select();
				var editor = (UITypeEditor)item.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
				setting.Value = editor.EditValue((ITypeDescriptorContext)item, new EditorService(), item.Value);
				Console.WriteLine("edited: {0}", setting.Value);
				host.Close();
			};
			Application.Run(host);
		}
	}
}
