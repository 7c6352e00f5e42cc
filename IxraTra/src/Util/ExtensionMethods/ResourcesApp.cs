/*
 * Gives C# code typed get and set access to values kept in the running WPF application's resource
 * dictionary: layout sizes, corner radii, margins, font sizes and brushes, each under a fixed
 * string key. Each property hard-codes one key. Its getter goes through xKey<T>, which looks the
 * key up in Application.Current.Resources and hands the stored object to
 * HelperExtentions.CastTo<T>. Its setter writes the value straight back into that dictionary under
 * the same key. The dictionary is the only shared state, so a write made through one property is
 * seen by every later read of that key, here or anywhere else in the application. The brush
 * properties are read-only and call CastTo themselves rather than going through xKey<T>.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxraTra.Util.ExtensionMethods
{
  /// <summary>
  /// The class is static and holds no fields, so every member reads or writes
  /// Application.Current.Resources at the moment it is called. Application.Current is null until a
  /// WPF Application object exists. Calling any member before then, or in a process that never
  /// creates one, fails on that null reference.
  /// </summary>
  internal static class ResourcesApp
  {
    #region xKey

    /// <summary>
    /// Untyped lookup that returns whatever object sits under the key, with no conversion, so the
    /// caller must cast. The search covers the application-level dictionary and any dictionaries
    /// merged into it. It does not look in the local resources of a window or control, so a value
    /// defined only there is not found here.
    /// </summary>
    public static object xKey(string key)
    {
      // Keys are compared as exact strings, so "Size10" and "size10" are different entries, and
      // one stray space in a key makes it a different key from the one in the resources.
      return System.Windows.Application.Current.Resources[key];
    }

    /// <summary>
    /// Typed lookup used by every getter in the Sizes, CornerRadius, Double, Thickness and Font
    /// regions. Turning the stored object into T is left entirely to
    /// HelperExtentions.CastTo&lt;T&gt;, so what comes back for a key holding a value of another
    /// type is whatever that helper gives.
    /// </summary>
    public static T xKey<T>(string key)
    {
      // For example, xKey<double>("Size10") takes the object stored under "Size10" and asks
      // CastTo<double> for a double. The setters in this class always store a value of the
      // property's own declared type, so values written through them reach CastTo already in that
      // type.
      return HelperExtentions.CastTo<T>(System.Windows.Application.Current.Resources[key]);
    }

    #endregion xKey

    #region Sizes

    /// <summary>
    /// Every keyed property in this class follows one pattern: the getter reads the key through
    /// xKey&lt;T&gt; and the setter assigns the same key in Application.Current.Resources. The key
    /// text is written twice, once per accessor. Renaming it in only one of them makes the setter
    /// write an entry the getter never reads.
    /// </summary>
    internal static double WidthApp
    {
      // The read happens at the time of the call, so it reflects the latest assignment to the key,
      // whether made by the setter below or by any other code writing the application resources.
      get => ResourcesApp.xKey<double>("WidthApp");
      // Assigning through the indexer adds the entry if the key is new and replaces it otherwise.
      // WPF then updates elements that refer to this key as a DynamicResource. Elements that used
      // it as a StaticResource keep the value they resolved when they loaded.
      set => System.Windows.Application.Current.Resources["WidthApp"] = value;
    }

    internal static double HeightApp
    {
      get => ResourcesApp.xKey<double>("HeightApp");
      set => System.Windows.Application.Current.Resources["HeightApp"] = value;
    }

    internal static double WidthLeftDrawer
    {
      get => ResourcesApp.xKey<double>("WidthLeftDrawer");
      set => System.Windows.Application.Current.Resources["WidthLeftDrawer"] = value;
    }

    /// <summary>
    /// Thickness is a struct, so the getter returns a copy. Changing Left or Top on the returned
    /// value alters nothing in the dictionary until the whole value is assigned back through the
    /// setter.
    /// </summary>
    internal static System.Windows.Thickness MarginLeftDrawer
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("MarginLeftDrawer");
      set => System.Windows.Application.Current.Resources["MarginLeftDrawer"] = value;
    }

    /// <summary>
    /// A height and a margin for the same area are separate keys, so setting HeightCountryMenu
    /// leaves MarginCountryMenu unchanged. Code that resizes that area has to set each value it
    /// wants changed.
    /// </summary>
    internal static double HeightCountryMenu
    {
      get => ResourcesApp.xKey<double>("HeightCountryMenu");
      set => System.Windows.Application.Current.Resources["HeightCountryMenu"] = value;
    }

    internal static System.Windows.Thickness MarginCountryMenu
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("MarginCountryMenu");
      set => System.Windows.Application.Current.Resources["MarginCountryMenu"] = value;
    }

    /// <summary>
    /// GridLength carries both a number and a unit type (pixel, star or auto), so an assignment
    /// here replaces both. Setting a plain pixel height means building a GridLength with the pixel
    /// unit, not passing a bare double.
    /// </summary>
    internal static System.Windows.GridLength HeightTitleBar
    {
      get => ResourcesApp.xKey<System.Windows.GridLength>("HeightTitleBar");
      set => System.Windows.Application.Current.Resources["HeightTitleBar"] = value;
    }

    /// <summary>
    /// The key "Point(30 30)" is spelled differently from the property name, because a space and
    /// parentheses cannot appear in an identifier. Code that reads the value straight from the
    /// dictionary must use the key text, not the property name.
    /// </summary>
    internal static System.Windows.Point Point30_30
    {
      get => ResourcesApp.xKey<System.Windows.Point>("Point(30 30)");
      set => System.Windows.Application.Current.Resources["Point(30 30)"] = value;
    }

    #endregion Sizes

    #region CornerRadius

    /// <summary>
    /// CornerRadius is a struct of four corners (TopLeft, TopRight, BottomRight, BottomLeft). As
    /// with Thickness, editing one corner on the returned copy does nothing until the full value is
    /// assigned back through the setter.
    /// </summary>
    internal static System.Windows.CornerRadius CornerRadiusApp
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusApp");
      set => System.Windows.Application.Current.Resources["CornerRadiusApp"] = value;
    }

    /// <summary>
    /// The number in each CornerRadiusN name is only part of its key. The getter returns whatever
    /// CornerRadius is stored under that key, and nothing here checks that the stored radius
    /// matches the number, so CornerRadius4 can hold any radius that is assigned to it.
    /// </summary>
    internal static System.Windows.CornerRadius CornerRadius4
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadius4");
      set => System.Windows.Application.Current.Resources["CornerRadius4"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadius6
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadius6");
      set => System.Windows.Application.Current.Resources["CornerRadius6"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadius8
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadius8");
      set => System.Windows.Application.Current.Resources["CornerRadius8"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadius14
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadius14");
      set => System.Windows.Application.Current.Resources["CornerRadius14"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadius28
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadius28");
      set => System.Windows.Application.Current.Resources["CornerRadius28"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadius36
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadius36");
      set => System.Windows.Application.Current.Resources["CornerRadius36"] = value;
    }

    /// <summary>
    /// Each keyed value in this region is an independent entry. Setting CornerRadiusApp, for
    /// instance, does not touch CornerRadiusLeftDrawer or any other key, because each setter writes
    /// only its own string.
    /// </summary>
    internal static System.Windows.CornerRadius CornerRadiusLeftDrawer
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusLeftDrawer");
      set => System.Windows.Application.Current.Resources["CornerRadiusLeftDrawer"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadiusTopLeft
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusTopLeft");
      set => System.Windows.Application.Current.Resources["CornerRadiusTopLeft"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadiusTopRight
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusTopRight");
      set => System.Windows.Application.Current.Resources["CornerRadiusTopRight"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadiusBottom
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusBottom");
      set => System.Windows.Application.Current.Resources["CornerRadiusBottom"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadiusTopRightBtn
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusTopRightBtn");
      set => System.Windows.Application.Current.Resources["CornerRadiusTopRightBtn"] = value;
    }

    internal static System.Windows.CornerRadius CornerRadiusTopLeftBtn
    {
      get => ResourcesApp.xKey<System.Windows.CornerRadius>("CornerRadiusTopLeftBtn");
      set => System.Windows.Application.Current.Resources["CornerRadiusTopLeftBtn"] = value;
    }

    #endregion CornerRadius

    #region Double

    /// <summary>
    /// The SizeN properties are plain double entries. As with the radii, the number in each name
    /// appears only in the key and is not enforced on the stored value, so Size10 returns whatever
    /// double was last stored under "Size10".
    /// </summary>
    internal static double Size1
    {
      get => ResourcesApp.xKey<double>("Size1");
      set => System.Windows.Application.Current.Resources["Size1"] = value;
    }

    internal static double Size4
    {
      get => ResourcesApp.xKey<double>("Size4");
      set => System.Windows.Application.Current.Resources["Size4"] = value;
    }

    internal static double Size8
    {
      get => ResourcesApp.xKey<double>("Size8");
      set => System.Windows.Application.Current.Resources["Size8"] = value;
    }

    internal static double Size10
    {
      get => ResourcesApp.xKey<double>("Size10");
      set => System.Windows.Application.Current.Resources["Size10"] = value;
    }

    internal static double Size12
    {
      get => ResourcesApp.xKey<double>("Size12");
      set => System.Windows.Application.Current.Resources["Size12"] = value;
    }

    internal static double Size14
    {
      get => ResourcesApp.xKey<double>("Size14");
      set => System.Windows.Application.Current.Resources["Size14"] = value;
    }

    internal static double Size16
    {
      get => ResourcesApp.xKey<double>("Size16");
      set => System.Windows.Application.Current.Resources["Size16"] = value;
    }

    internal static double Size20
    {
      get => ResourcesApp.xKey<double>("Size20");
      set => System.Windows.Application.Current.Resources["Size20"] = value;
    }

    internal static double Size24
    {
      get => ResourcesApp.xKey<double>("Size24");
      set => System.Windows.Application.Current.Resources["Size24"] = value;
    }

    internal static double Size25
    {
      get => ResourcesApp.xKey<double>("Size25");
      set => System.Windows.Application.Current.Resources["Size25"] = value;
    }

    internal static double Size26
    {
      get => ResourcesApp.xKey<double>("Size26");
      set => System.Windows.Application.Current.Resources["Size26"] = value;
    }

    internal static double Size28
    {
      get => ResourcesApp.xKey<double>("Size28");
      set => System.Windows.Application.Current.Resources["Size28"] = value;
    }

    internal static double Size30
    {
      get => ResourcesApp.xKey<double>("Size30");
      set => System.Windows.Application.Current.Resources["Size30"] = value;
    }

    internal static double Size36
    {
      get => ResourcesApp.xKey<double>("Size36");
      set => System.Windows.Application.Current.Resources["Size36"] = value;
    }

    internal static double Size40
    {
      get => ResourcesApp.xKey<double>("Size40");
      set => System.Windows.Application.Current.Resources["Size40"] = value;
    }

    internal static double Size46
    {
      get => ResourcesApp.xKey<double>("Size46");
      set => System.Windows.Application.Current.Resources["Size46"] = value;
    }

    internal static double Size50
    {
      get => ResourcesApp.xKey<double>("Size50");
      set => System.Windows.Application.Current.Resources["Size50"] = value;
    }

    internal static double Size56
    {
      get => ResourcesApp.xKey<double>("Size56");
      set => System.Windows.Application.Current.Resources["Size56"] = value;
    }

    internal static double Size60
    {
      get => ResourcesApp.xKey<double>("Size60");
      set => System.Windows.Application.Current.Resources["Size60"] = value;
    }

    internal static double Size70
    {
      get => ResourcesApp.xKey<double>("Size70");
      set => System.Windows.Application.Current.Resources["Size70"] = value;
    }

    internal static double Size80
    {
      get => ResourcesApp.xKey<double>("Size80");
      set => System.Windows.Application.Current.Resources["Size80"] = value;
    }

    internal static double Size90
    {
      get => ResourcesApp.xKey<double>("Size90");
      set => System.Windows.Application.Current.Resources["Size90"] = value;
    }

    internal static double Size100
    {
      get => ResourcesApp.xKey<double>("Size100");
      set => System.Windows.Application.Current.Resources["Size100"] = value;
    }

    internal static double Size120
    {
      get => ResourcesApp.xKey<double>("Size120");
      set => System.Windows.Application.Current.Resources["Size120"] = value;
    }

    internal static double Size150
    {
      get => ResourcesApp.xKey<double>("Size150");
      set => System.Windows.Application.Current.Resources["Size150"] = value;
    }

    internal static double Size160
    {
      get => ResourcesApp.xKey<double>("Size160");
      set => System.Windows.Application.Current.Resources["Size160"] = value;
    }

    internal static double Size180
    {
      get => ResourcesApp.xKey<double>("Size180");
      set => System.Windows.Application.Current.Resources["Size180"] = value;
    }

    internal static double Size200
    {
      get => ResourcesApp.xKey<double>("Size200");
      set => System.Windows.Application.Current.Resources["Size200"] = value;
    }

    internal static double Size210
    {
      get => ResourcesApp.xKey<double>("Size210");
      set => System.Windows.Application.Current.Resources["Size210"] = value;
    }

    internal static double Size220
    {
      get => ResourcesApp.xKey<double>("Size220");
      set => System.Windows.Application.Current.Resources["Size220"] = value;
    }

    internal static double Size240
    {
      get => ResourcesApp.xKey<double>("Size240");
      set => System.Windows.Application.Current.Resources["Size240"] = value;
    }

    internal static double Size260
    {
      get => ResourcesApp.xKey<double>("Size260");
      set => System.Windows.Application.Current.Resources["Size260"] = value;
    }

    internal static double Size300
    {
      get => ResourcesApp.xKey<double>("Size300");
      set => System.Windows.Application.Current.Resources["Size300"] = value;
    }

    internal static double Size320
    {
      get => ResourcesApp.xKey<double>("Size320");
      set => System.Windows.Application.Current.Resources["Size320"] = value;
    }

    /// <summary>
    /// Size285 follows Size320 rather than sitting in numeric order. Order inside the class has no
    /// effect, because each property resolves its key only when it is called.
    /// </summary>
    internal static double Size285
    {
      get => ResourcesApp.xKey<double>("Size285");
      set => System.Windows.Application.Current.Resources["Size285"] = value;
    }

    #endregion Double

    #region Thickness

    /// <summary>
    /// Thickness keys place one, two or four numbers inside square brackets, separated by spaces,
    /// and the property names repeat those numbers joined by underscores. The key is only a string
    /// and is never parsed. The Thickness returned is the stored value, and the bracket text is not
    /// turned into margins.
    /// </summary>
    internal static System.Windows.Thickness Thickness0_10_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 10 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 10 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_20_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 20 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 20 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_0_40_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 0 40 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 0 40 0]"] = value;
    }

    /// <summary>
    /// Two-number keys such as "Thickness[30 10]" go through the same lookup path as four-number
    /// keys. How many numbers a key shows says nothing about how the stored Thickness was built.
    /// </summary>
    internal static System.Windows.Thickness Thickness30_10
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 10]");
      set => System.Windows.Application.Current.Resources["Thickness[30 10]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_10
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 10]");
      set => System.Windows.Application.Current.Resources["Thickness[0 10]"] = value;
    }

    /// <summary>
    /// The property name writes 0.5 as 05 because a dot cannot appear in an identifier, while the
    /// key keeps "0.5". Code that derives a key from the name would need to put the dot back.
    /// </summary>
    internal static System.Windows.Thickness Thickness0_0_0_05
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 0 0 0.5]");
      set => System.Windows.Application.Current.Resources["Thickness[0 0 0 0.5]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_0_10_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 0 10 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 0 10 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 0]");
      set => System.Windows.Application.Current.Resources["Thickness[30 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 0]");
      set => System.Windows.Application.Current.Resources["Thickness[20 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness2_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[2 0]");
      set => System.Windows.Application.Current.Resources["Thickness[2 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness5_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[5 0]");
      set => System.Windows.Application.Current.Resources["Thickness[5 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness10_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[10 0]");
      set => System.Windows.Application.Current.Resources["Thickness[10 0]"] = value;
    }

    /// <summary>
    /// Thickness orders its sides left, top, right, bottom, and four-number keys list numbers in
    /// that same visible order. The key text is still only a label, so the stored sides are
    /// whatever was assigned, not what the brackets show.
    /// </summary>
    internal static System.Windows.Thickness Thickness110_110_110_160
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[110 110 110 160]");
      set => System.Windows.Application.Current.Resources["Thickness[110 110 110 160]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_160_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 160 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 160 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness40_30_30_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[40 30 30 0]");
      set => System.Windows.Application.Current.Resources["Thickness[40 30 30 0]"] = value;
    }

    /// <summary>
    /// Single-number keys such as "Thickness[10]" are entries separate from longer keys with the
    /// same digits. "Thickness[10]" and "Thickness[10 0]" can therefore hold unrelated values, and
    /// setting one leaves the other as it was.
    /// </summary>
    internal static System.Windows.Thickness Thickness10
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[10]");
      set => System.Windows.Application.Current.Resources["Thickness[10]"] = value;
    }

    internal static System.Windows.Thickness Thickness50_10
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[50 10]");
      set => System.Windows.Application.Current.Resources["Thickness[50 10]"] = value;
    }

    internal static System.Windows.Thickness Thickness5_3_0_3
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[5 3 0 3]");
      set => System.Windows.Application.Current.Resources["Thickness[5 3 0 3]"] = value;
    }

    internal static System.Windows.Thickness Thickness2
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[2]");
      set => System.Windows.Application.Current.Resources["Thickness[2]"] = value;
    }

    internal static System.Windows.Thickness Thickness20
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20]");
      set => System.Windows.Application.Current.Resources["Thickness[20]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_2
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 2]");
      set => System.Windows.Application.Current.Resources["Thickness[0 2]"] = value;
    }

    internal static System.Windows.Thickness Thickness12
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[12]");
      set => System.Windows.Application.Current.Resources["Thickness[12]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_180_30_170
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 180 30 170]");
      set => System.Windows.Application.Current.Resources["Thickness[30 180 30 170]"] = value;
    }

    internal static System.Windows.Thickness Thickness200_400_200_400
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[200 400 200 400]");
      set => System.Windows.Application.Current.Resources["Thickness[200 400 200 400]"] = value;
    }

    internal static System.Windows.Thickness Thickness10_0_10_10
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[10 0 10 10]");
      set => System.Windows.Application.Current.Resources["Thickness[10 0 10 10]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_10
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 10]");
      set => System.Windows.Application.Current.Resources["Thickness[20 10]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_0_0_20
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 0 0 20]");
      set => System.Windows.Application.Current.Resources["Thickness[0 0 0 20]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_260_30_300
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 260 30 300]");
      set => System.Windows.Application.Current.Resources["Thickness[30 260 30 300]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_180_30_240
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 180 30 240]");
      set => System.Windows.Application.Current.Resources["Thickness[30 180 30 240]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_260_30_330
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 260 30 330]");
      set => System.Windows.Application.Current.Resources["Thickness[30 260 30 330]"] = value;
    }

    internal static System.Windows.Thickness Thickness10_20
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[10 20]");
      set => System.Windows.Application.Current.Resources["Thickness[10 20]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_60
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 60]");
      set => System.Windows.Application.Current.Resources["Thickness[20 60]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_60
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 60]");
      set => System.Windows.Application.Current.Resources["Thickness[0 60]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_20
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 20]");
      set => System.Windows.Application.Current.Resources["Thickness[0 20]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_0_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 0 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[20 0 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_16
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 16]");
      set => System.Windows.Application.Current.Resources["Thickness[0 16]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_60_20_20
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 60 20 20]");
      set => System.Windows.Application.Current.Resources["Thickness[20 60 20 20]"] = value;
    }

    internal static System.Windows.Thickness Thickness90_140_90_90
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[90 140 90 90]");
      set => System.Windows.Application.Current.Resources["Thickness[90 140 90 90]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_16_0_18
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 16 0 18]");
      set => System.Windows.Application.Current.Resources["Thickness[0 16 0 18]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_50_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 50 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 50 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_0_10_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 0 10 0]");
      set => System.Windows.Application.Current.Resources["Thickness[30 0 10 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness6
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[6]");
      set => System.Windows.Application.Current.Resources["Thickness[6]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_8
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 8]");
      set => System.Windows.Application.Current.Resources["Thickness[20 8]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_80_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 80 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 80 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness15_0_15_50
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[15 0 15 50]");
      set => System.Windows.Application.Current.Resources["Thickness[15 0 15 50]"] = value;
    }

    internal static System.Windows.Thickness Thickness10_0_10_220
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[10 0 10 220]");
      set => System.Windows.Application.Current.Resources["Thickness[10 0 10 220]"] = value;
    }

    internal static System.Windows.Thickness Thickness15_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[15 0]");
      set => System.Windows.Application.Current.Resources["Thickness[15 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness20_40
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[20 40]");
      set => System.Windows.Application.Current.Resources["Thickness[20 40]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_260_30_240
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 260 30 240]");
      set => System.Windows.Application.Current.Resources["Thickness[30 260 30 240]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_0_0_140
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 0 0 140]");
      set => System.Windows.Application.Current.Resources["Thickness[0 0 0 140]"] = value;
    }

    internal static System.Windows.Thickness Thickness30_0_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[30 0 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[30 0 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_0_30_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 0 30 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 0 30 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness16
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[16]");
      set => System.Windows.Application.Current.Resources["Thickness[16]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_400_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 400 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 400 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_30_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 30 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 30 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_3
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 3]");
      set => System.Windows.Application.Current.Resources["Thickness[0 3]"] = value;
    }

    internal static System.Windows.Thickness Thickness15_0_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[15 0 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[15 0 0 0]"] = value;
    }

    /// <summary>
    /// The double underscore in the name stands for the minus sign in the key "Thickness[0 3 -17
    /// 3]", since '-' cannot appear in an identifier. When tracing where this value is used, search
    /// for the key text rather than the name.
    /// </summary>
    internal static System.Windows.Thickness Thickness0_3__17_3
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 3 -17 3]");
      set => System.Windows.Application.Current.Resources["Thickness[0 3 -17 3]"] = value;
    }

    internal static System.Windows.Thickness Thickness15_5_0_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[15 5 0 0]");
      set => System.Windows.Application.Current.Resources["Thickness[15 5 0 0]"] = value;
    }

    internal static System.Windows.Thickness Thickness0_5_15_0
    {
      get => ResourcesApp.xKey<System.Windows.Thickness>("Thickness[0 5 15 0]");
      set => System.Windows.Application.Current.Resources["Thickness[0 5 15 0]"] = value;
    }

    #endregion Thickness

    #region Font

    /// <summary>
    /// Font sizes are stored as doubles because FontSize in WPF is a double. A write here replaces
    /// the value for every element that refers to the key as a DynamicResource, so one assignment
    /// can resize text wherever the key is used that way.
    /// </summary>
    internal static double Font8
    {
      get => ResourcesApp.xKey<double>("Font8");
      set => System.Windows.Application.Current.Resources["Font8"] = value;
    }

    internal static double Font10
    {
      get => ResourcesApp.xKey<double>("Font10");
      set => System.Windows.Application.Current.Resources["Font10"] = value;
    }

    internal static double Font11
    {
      get => ResourcesApp.xKey<double>("Font11");
      set => System.Windows.Application.Current.Resources["Font11"] = value;
    }

    internal static double Font12
    {
      get => ResourcesApp.xKey<double>("Font12");
      set => System.Windows.Application.Current.Resources["Font12"] = value;
    }

    internal static double Font14
    {
      get => ResourcesApp.xKey<double>("Font14");
      set => System.Windows.Application.Current.Resources["Font14"] = value;
    }

    internal static double Font16
    {
      get => ResourcesApp.xKey<double>("Font16");
      set => System.Windows.Application.Current.Resources["Font16"] = value;
    }

    internal static double Font18
    {
      get => ResourcesApp.xKey<double>("Font18");
      set => System.Windows.Application.Current.Resources["Font18"] = value;
    }

    internal static double Font20
    {
      get => ResourcesApp.xKey<double>("Font20");
      set => System.Windows.Application.Current.Resources["Font20"] = value;
    }

    internal static double Font22
    {
      get => ResourcesApp.xKey<double>("Font22");
      set => System.Windows.Application.Current.Resources["Font22"] = value;
    }

    internal static double Font23
    {
      get => ResourcesApp.xKey<double>("Font23");
      set => System.Windows.Application.Current.Resources["Font23"] = value;
    }

    internal static double Font24
    {
      get => ResourcesApp.xKey<double>("Font24");
      set => System.Windows.Application.Current.Resources["Font24"] = value;
    }

    internal static double Font26
    {
      get => ResourcesApp.xKey<double>("Font26");
      set => System.Windows.Application.Current.Resources["Font26"] = value;
    }

    /// <summary>
    /// Adding a size means adding a property with the key written identically in both accessors.
    /// The application resources also need an entry under that key, or the getter has nothing
    /// stored to read.
    /// </summary>
    internal static double Font32
    {
      get => ResourcesApp.xKey<double>("Font32");
      set => System.Windows.Application.Current.Resources["Font32"] = value;
    }
    #endregion Font

    #region Brushes

    /// <summary>
    /// The brush properties have no setter, so replacing a brush from code means writing
    /// Application.Current.Resources directly. They skip xKey&lt;T&gt; and call CastTo on the
    /// dictionary value themselves, which is exactly what xKey&lt;Brush&gt; would do, so the result
    /// is the same.
    /// </summary>
    internal static System.Windows.Media.Brush DangerRedBrush
    {
      // Brush is the abstract base type, so any Brush subclass stored under the key fits this
      // return type. Callers that need a particular kind of brush must cast the result again.
      get => HelperExtentions.CastTo<System.Windows.Media.Brush>(System.Windows.Application.Current.Resources["DangerRedBrush"]);
    }

    internal static System.Windows.Media.Brush GlassWhiteApp
    {
      get => HelperExtentions.CastTo<System.Windows.Media.Brush>(System.Windows.Application.Current.Resources["GlassWhiteApp"]);
    }

    internal static System.Windows.Media.Brush SecondaryBrush
    {
      get => HelperExtentions.CastTo<System.Windows.Media.Brush>(System.Windows.Application.Current.Resources["SecondaryBrush"]);
    }

    internal static System.Windows.Media.Brush InfoBrush
    {
      get => HelperExtentions.CastTo<System.Windows.Media.Brush>(System.Windows.Application.Current.Resources["InfoBrush"]);
    }

    /// <summary>
    /// These three properties are typed as LinearGradientBrush rather than Brush. The entry stored
    /// under each key therefore has to be a LinearGradientBrush for the result to fit the return
    /// type; a solid brush under the same key would not.
    /// </summary>
    internal static System.Windows.Media.LinearGradientBrush VPNUnConnectButtonBackground
    {
      // The three VPN background keys are separate entries read independently. Showing a different
      // background means reading another of these properties and assigning its result to the
      // element, not changing one brush in place.
      get => HelperExtentions.CastTo<System.Windows.Media.LinearGradientBrush>(System.Windows.Application.Current.Resources["VPNUnConnectButtonBackground"]);
    }

    internal static System.Windows.Media.LinearGradientBrush VPNConnectingButtonBackground
    {
      get => HelperExtentions.CastTo<System.Windows.Media.LinearGradientBrush>(System.Windows.Application.Current.Resources["VPNConnectingButtonBackground"]);
    }

    /// <summary>
    /// Like the other brush getters, this one reads the dictionary on every call, so replacing the
    /// entry under "VPNConnectButtonBackground" elsewhere changes what the next read returns.
    /// </summary>
    internal static System.Windows.Media.LinearGradientBrush VPNConnectButtonBackground
    {
      get => HelperExtentions.CastTo<System.Windows.Media.LinearGradientBrush>(System.Windows.Application.Current.Resources["VPNConnectButtonBackground"]);
    }
    #endregion Brushes
  }
}
