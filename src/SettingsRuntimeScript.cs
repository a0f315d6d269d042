/*
 * Declares the named choice sets that settings fields select from, with no logic of its own. Every
 * enum carries the Serializable attribute, and each member's integer value is its position in the
 * declaration, counting from zero.
 */
using UnityEngine;
using System;

/// <summary>
/// Height is 0 and RayCast is 11. Inserting or reordering members shifts every later value, which
/// changes what any integer already stored for this enum maps to.
/// </summary>
[System.Serializable]
public enum condition_type_enum
{
    Height, Steepness, Direction, Image, Random, RandomRange, Always, Current, MaxCount, RawHeightmap, Splatmap, RayCast
}
[System.Serializable]
public enum list_condition_enum
{
    Terrain, Random
}
[System.Serializable]
public enum mix_mode_enum
{
    Group, Single
}
[System.Serializable]
public enum distance_mode_enum
{
    Radius, Square
}
[System.Serializable]
public enum distance_level_enum
{
    This, Layer, LayerLevel, Global
}
[System.Serializable]
public enum smooth_method_enum
{
    lerp, smoothstep, clamp
}
/// <summary>
/// Matches image_output_enum member for member from add through min, with equal values 0 to 8.
/// </summary>
[System.Serializable]
public enum condition_output_enum
{
    add, subtract, change, multiply, divide, difference, average, max, min
}
/// <summary>
/// The extra content member takes value 9 and has no counterpart in condition_output_enum.
/// </summary>
[System.Serializable]
public enum image_output_enum
{
    add, subtract, change, multiply, divide, difference, average, max, min, content
}
[System.Serializable]
public enum curve_type_enum
{
    Normal, Random, Perlin
}
[System.Serializable]
public enum rotation_mode_enum
{
    Local, World
}
[System.Serializable]
public enum resolution_mode_enum
{
    Automatic, Heightmap, Splatmap, Tree, Detailmap, Object, Units, Custom, Colormap
}
[System.Serializable]
public enum raw_mode_enum
{
    Windows, Mac
}
[System.Serializable]
public enum SliderMode_Enum
{
    One, MinMax
}
[System.Serializable]
public enum filter_devices_enum
{
    Standard, Math
}
[System.Serializable]
public enum condition_select_output
{
    normal, stretch
}

[System.Serializable]
public enum SaveObjResolution
{
    Full, Half, Quarter, Eighth, Sixteenth
}
[System.Serializable]
public enum SaveObjFormat
{
    Triangles, Quads
}
[System.Serializable]
public enum export_mode_enum
{
    Image, Raw
}
[System.Serializable]
public enum subfilter_output_enum
{
    max, min, average, add, subtract
}
[System.Serializable]
public enum change_mode_enum
{
    filter, layer
}
[System.Serializable]
public enum raycast_mode_enum
{
    Hit, Height
}
[System.Serializable]
public enum image_mode_enum
{
    Terrain, MultiTerrain, Area
}
[System.Serializable]
public enum map_type_enum
{
    Aerial, AerialWithLabels, Road
}
/// <summary>
/// Reuses seven names from condition_type_enum but with other values: Image is 0 here and 3 there,
/// and RayCast is 6 here and 11 there, so mapping between the two enums must go by name, not by
/// number.
/// </summary>
[System.Serializable]
public enum heightmap_type_enum
{
    Image, Random, RandomRange, Always, Current, RawHeightmap, RayCast
}
[System.Serializable]
public enum subfilter_mode_enum
{
    strength, smooth, lerp
}
[System.Serializable]
public enum object_mode_enum
{
    SinglePlacement, LinePlacement
}
/// <summary>
/// The @ lets the C# keyword object serve as the member name object.
/// </summary>
[System.Serializable]
public enum layer_output_enum
{
    heightmap, color, splat, tree, grass, @object
}
[System.Serializable]
public enum select_mode_enum
{
    free, select
}
[System.Serializable]
public enum device2_type_enum
{
    Sin, Cos
}
