/*
 * Holds the state behind the home page's web view: the bound address, a busy flag, a progress
 * value, a newest-first history of loaded addresses, and two tables that map on-screen labels to a
 * choice. Two small union types, each with two cases exposed as shared instances, compare, hash
 * and test equal by an integer tag alone. Page events feed webViewNavigated, which pushes each
 * loaded address onto the history. navigateBack pops two entries and sets SourceUrl, so the bound
 * web view loads the earlier page, and that load pushes it again. Every property setter raises a
 * change notification, so bindings see each assignment.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace Mivevan.ViewModels {
  /// <summary>
  /// Two choices, Galery with tag 0 and Camera with tag 1, each read from one shared instance;
  /// equality, hashing and ordering look only at the tag, so Galery sorts before Camera.
  /// </summary>
  [Serializable()]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class Variants : IEquatable<Variants>, IStructuralEquatable, IComparable<Variants>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Variants _unique_Galery = new Variants(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Variants _unique_Camera = new Variants(1);
    [DebuggerNonUserCode]
    internal Variants(int _tag) {
      this._tag = _tag;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static Variants Galery {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return _unique_Galery; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsGalery {
      [DebuggerNonUserCode]
      get { return Tag == 0; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static Variants Camera {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return _unique_Camera; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsCamera {
      [DebuggerNonUserCode]
      get { return Tag == 1; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get { return _tag; }
    }

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Variants, string>>(new PrintfFormat<FSharpFunc<Variants, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }

    /// Returns a string representation of the object using "%+A" formatting
    public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Variants, string>>(new PrintfFormat<FSharpFunc<Variants, string>, Unit, string, string, Variants>("%+A")).Invoke(this); }

    /// <summary>
    /// Orders by tag difference, and a null argument sorts first: Galery.CompareTo(Camera) gives 0
    /// - 1 = -1, and Camera.CompareTo(null) gives 1.
    /// </summary>
    public int CompareTo(Variants obj) {
      if ((object)this == null) return (object)obj == null ? 0 : -1;
      if ((object)obj == null) return 1;
      int u1 = this._tag,
          u2 = obj._tag;
      if (u1 == u2) return 0;
      else return u1 - u2;
    }
    /// <summary>
    /// An argument that is not a Variants fails the cast with InvalidCastException before any
    /// comparison.
    /// </summary>
    public int CompareTo(object obj) { return CompareTo((Variants)obj); }
    /// <summary>
    /// Uses the same tag ordering as the typed overload and never consults the comparer passed in.
    /// </summary>
    public int CompareTo(object obj, IComparer comp) {
      Variants obj_ = (Variants)obj;
      if ((object)this == null) return (object)obj_ == null ? 0 : -1;
      if ((object)obj_ == null) return 1;
      int u1 = this._tag,
          u2 = obj_._tag;
      if (u1 == u2) return 0;
      else return u1 - u2;
    }

    /// <summary>
    /// The hash is the tag itself, 0 or 1, so equal cases always hash alike whatever comparer is
    /// given.
    /// </summary>
    public int GetHashCode(IEqualityComparer comp) {
      if ((object)this == null) return 0;
      return this._tag;
    }
    public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

    /// Implements structural equality on the object. Two items are equal if their tags are equal.
    public bool Equals(object obj, IEqualityComparer comp) {
      if ((object)this == null) return obj == null;
      Variants obj_ = obj as Variants;
      if ((object)obj_ != null) {
        return this._tag == obj_._tag;
      } else return false;
    }
    public bool Equals(Variants obj) {
      if ((object)this == null) return (object)obj == null;
      if ((object)obj == null) return false;
      int ret = this._tag,
          uon = obj._tag;
      return ret == uon;
    }
    /// <summary>
    /// null or any object that is not a Variants is unequal; otherwise the typed Equals compares
    /// tags.
    /// </summary>
    public sealed override bool Equals(object obj) {
      Variants obj_ = obj as Variants;
      if ((object)obj_ != null) return Equals(obj_);
      else return false;
    }
  }

  /// <summary>
  /// Interface language with En as tag 0 and Ru as tag 1, built like Variants: shared instances,
  /// and equality, hashing and order by tag.
  /// </summary>
  [Serializable()]
  [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
  [DebuggerDisplay("{__DebugDisplay(),nq}")]
  [CompilationMapping(SourceConstructFlags.SumType)]
  public sealed class Lang : IEquatable<Lang>, IStructuralEquatable, IComparable<Lang>, IComparable, IStructuralComparable {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly int _tag;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Lang _unique_En = new Lang(0);
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static readonly Lang _unique_Ru = new Lang(1);
    [DebuggerNonUserCode]
    internal Lang(int _tag) {
      this._tag = _tag;
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static Lang En {
      [CompilationMapping(SourceConstructFlags.UnionCase, 0)]
      get { return _unique_En; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsEn {
      [DebuggerNonUserCode]
      get { return Tag == 0; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public static Lang Ru {
      [CompilationMapping(SourceConstructFlags.UnionCase, 1)]
      get { return _unique_Ru; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public bool IsRu {
      [DebuggerNonUserCode]
      get { return Tag == 1; }
    }

    [DebuggerNonUserCode]
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    public int Tag {
      [DebuggerNonUserCode]
      get { return _tag; }
    }

    [SpecialName]
    [DebuggerNonUserCode]
    internal object __DebugDisplay() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Lang, string>>(new PrintfFormat<FSharpFunc<Lang, string>, Unit, string, string, string>("%+0.8A")).Invoke(this); }

    /// Returns a string representation of the object using "%+A" formatting
    public override string ToString() { return ExtraTopLevelOperators.PrintFormatToString<FSharpFunc<Lang, string>>(new PrintfFormat<FSharpFunc<Lang, string>, Unit, string, string, Lang>("%+A")).Invoke(this); }

    /// <summary>
    /// En sorts before Ru: En.CompareTo(Ru) gives 0 - 1 = -1, and a null argument sorts first.
    /// </summary>
    public int CompareTo(Lang obj) {
      if ((object)this == null) return (object)obj == null ? 0 : -1;
      if ((object)obj == null) return 1;
      int u1 = this._tag,
          u2 = obj._tag;
      if (u1 == u2) return 0;
      else return u1 - u2;
    }
    public int CompareTo(object obj) { return CompareTo((Lang)obj); }
    public int CompareTo(object obj, IComparer comp) {
      Lang obj_ = (Lang)obj;
      if ((object)this == null) return (object)obj_ == null ? 0 : -1;
      if ((object)obj_ == null) return 1;
      int u1 = this._tag,
          u2 = obj_._tag;
      if (u1 == u2) return 0;
      else return u1 - u2;
    }

    public int GetHashCode(IEqualityComparer comp) {
      if ((object)this == null) return 0;
      return this._tag;
    }
    public sealed override int GetHashCode() { return GetHashCode(LanguagePrimitives.GenericEqualityComparer); }

    /// Implements structural equality on the object. Two items are equal if their tags are equal.
    public bool Equals(object obj, IEqualityComparer comp) {
      if ((object)this == null) return obj == null;
      Lang obj_ = obj as Lang;
      if ((object)obj_ != null) {
        return this._tag == obj_._tag;
      } else return false;
    }
    public bool Equals(Lang obj) {
      if ((object)this == null) return (object)obj == null;
      if ((object)obj == null) return false;
      int ret = this._tag,
          uon = obj._tag;
      return ret == uon;
    }
    public sealed override bool Equals(object obj) {
      Lang obj_ = obj as Lang;
      if ((object)obj_ != null) return Equals(obj_);
      else return false;
    }
  }

  [Serializable()]
  [CompilationMapping(SourceConstructFlags.ObjectType)]
  public class HomeViewModel : BaseViewModel {
    /// <summary>
    /// Backing field for SourceUrl; the constructor writes it directly, so the first address raises
    /// no change notification.
    /// </summary>
    internal string _sourceUrl;
    /// <summary>
    /// Backing field for InProgress; webViewNavigated resets it to false after each load.
    /// </summary>
    internal bool _inProgress;
    /// <summary>
    /// Backing field for Progress; nothing in this class changes it apart from the setter.
    /// </summary>
    internal double _progress;
    /// <summary>
    /// Loaded addresses with the newest at the head, held as an immutable list that is replaced,
    /// not changed. It starts empty even though SourceUrl starts at StartUrl, because the start
    /// page is added only when its Navigated arrives.
    /// </summary>
    internal FSharpList<string> historyList;
    /// <summary>
    /// English labels mapped to the two choices; variantsRu maps the same two choices under Russian
    /// labels, so both tables give the same values under different keys.
    /// </summary>
    internal IDictionary<string, Variants> variantsEn;
    internal IDictionary<string, Variants> variantsRu;
    /// <summary>
    /// The site's start address, the page opened when the app starts.
    /// </summary>
    public const string StartUrl = "http://localhost/";
    public HomeViewModel() {
      _sourceUrl = StartUrl;
      historyList = FSharpList<string>.Empty;
      variantsEn = new Dictionary<string, Variants> { ["Camera"] = Variants.Camera, ["Gallery"] = Variants.Galery };
      variantsRu = new Dictionary<string, Variants> { ["Камера"] = Variants.Camera, ["Галерея"] = Variants.Galery };
    }
    /// <summary>
    /// Russian when the phone's UI language is Russian, else English.
    /// </summary>
    public Lang getLang() {
      // Only the two-letter code of the current UI culture is checked, so every Russian regional
      // variant counts as Russian, and any other code, including that of the invariant culture,
      // falls back to English.
      return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "ru" ? Lang.Ru : Lang.En;
    }
    public IDictionary<string, Variants> getVariantsDict() {
      // Returns the stored table itself, picked by getLang at each call, so a culture change takes
      // effect on the next call.
      return getLang().IsRu ? variantsRu : variantsEn;
    }
    public void webViewNavigated(Xamarin.Forms.WebNavigatedEventArgs e) {
      // Every load is pushed, so a reload of the same address appears twice in the history.
      historyList = FSharpList<string>.Cons(e.Url, historyList);
      InProgress = false;
    }
    /// <summary>
    /// Goes to the page before the current one. That page is dropped from the history too, as its
    /// Navigated puts it back at the head. False when there is none, so the back press leaves the app.
    /// </summary>
    public bool navigateBack() {
      // Needs the current page plus one earlier page. With history [C; B; A], previous is B, the
      // list becomes [A], and once B's Navigated pushes it back the list is [B; A]. With one entry
      // or none, nothing changes.
      if (historyList.Length < 2) return false;
      var previous = historyList.Tail.Head;
      historyList = historyList.Tail.Tail;
      // SourceUrl is set last; its change notification is what makes the bound web view load the
      // earlier page.
      SourceUrl = previous;
      return true;
    }
    public string SourceUrl {
      get { return _sourceUrl; }
      // Raises PropertyChanged on every set, even when the value is unchanged, through the
      // propertyChanged event from the base view model.
      set {
        _sourceUrl = value;
        propertyChanged.Trigger(this, new PropertyChangedEventArgs(nameof(SourceUrl)));
      }
    }
    /// <summary>
    /// Raises its notification on every set; webViewNavigated clears it when a load finishes.
    /// </summary>
    public bool InProgress {
      get { return _inProgress; }
      set {
        _inProgress = value;
        propertyChanged.Trigger(this, new PropertyChangedEventArgs(nameof(InProgress)));
      }
    }
    public double Progress {
      get { return _progress; }
      set {
        _progress = value;
        propertyChanged.Trigger(this, new PropertyChangedEventArgs(nameof(Progress)));
      }
    }
  }
}
