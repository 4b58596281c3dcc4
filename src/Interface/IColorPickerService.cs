/*
 * Declares async color picking from an optional default Color.
 */
using Microsoft.Maui.Graphics;

namespace CutSettingTool.Interface;

public interface IColorPickerService
{
    Task<Color> PickColorAsync(Color defaultColor = null);
}
