// Stand-in for Android.Content, Android.Content.Res and Android.Util (the platform's context, resources and
// metrics): a host API, not rebuilt. A context has a display of density 1 unless told otherwise.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    /// <summary>The context views are created in: its resources and services.</summary>
    public class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        public Context()
        {
            Resources = new Android.Content.Res.Resources(new Android.Util.DisplayMetrics());
        }

        public Android.Content.Res.Resources Resources { get; }

        public Android.Content.Res.AssetManager Assets { get; } = new Android.Content.Res.AssetManager();

        public string PackageName => "app";

        public virtual object GetSystemService(string name)
        {
            if (name == LayoutInflaterService)
            {
                return new Android.Views.LayoutInflater(this);
            }

            return null;
        }

        public Context Theme => this;

        public Android.Content.Res.TypedArray ObtainStyledAttributes(Android.Util.IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
        {
            return new Android.Content.Res.TypedArray();
        }
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
    }

    /// <summary>The resources of a context: its display metrics and layouts.</summary>
    public class Resources : Java.Lang.Object
    {
        public Resources(Android.Util.DisplayMetrics metrics)
        {
            DisplayMetrics = metrics;
        }

        public Android.Util.DisplayMetrics DisplayMetrics { get; }

        /// <summary>Resource ids by name are those of the generated Resource classes: the host has no other drawables, so 0.</summary>
        public int GetIdentifier(string name, string defType, string defPackage) => 0;

        public Android.Views.LayoutResource GetLayout(int id)
        {
            var layout = Android.Views.LayoutResource.Find(id);
            if (layout == null)
            {
                throw new NotFoundException("Layout " + id + " not found");
            }

            return layout;
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message)
                : base(message)
            {
            }
        }
    }

    /// <summary>The styled attributes of a view: the host has no layout files, so each getter gives the default it is given.</summary>
    public class TypedArray : Java.Lang.Object
    {
        public bool GetBoolean(int index, bool defValue) => defValue;
        public Android.Graphics.Color GetColor(int index, int defValue) => new Android.Graphics.Color(defValue);
        public float GetFloat(int index, float defValue) => defValue;
        public int GetInt(int index, int defValue) => defValue;
        public int GetInteger(int index, int defValue) => defValue;
        public string GetString(int index) => null;
        public int GetIndex(int at) => at;

        public void Recycle()
        {
        }
    }
}

namespace Android.Util
{
    /// <summary>The attributes a view is declared with in a layout.</summary>
    public interface IAttributeSet
    {
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; set; } = 1;
        public DisplayMetricsDensity DensityDpi => (DisplayMetricsDensity)(int)(Density * 160);
        public float ScaledDensity { get; set; } = 1;
    }

    public enum DisplayMetricsDensity
    {
        Medium = 160
    }

    public enum ComplexUnitType
    {
        Px,
        Dip,
        Sp
    }

    /// <summary>A named property of an object, set by animators.</summary>
    public class Property : Java.Lang.Object
    {
        public Property(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public static class Log
    {
        public static int Debug(string tag, string msg) => 0;
    }
}
