/*
 * Builds the MAUI app: it registers App as the root, adds the Community Toolkit, and registers the
 * two OpenSans fonts under short alias names.
 */
using CommunityToolkit.Maui;
using CutSettingTool.Interface;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Handlers;
using CutSettingTool.Platforms.MacCatalyst;

namespace CutSettingTool;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            });

        //不透明色ボタン
        ImageButtonHandler.Mapper.AppendToMapping("TransparentFix", (handler, view) =>
        {
            // This is appended to the shared ImageButton mapper, so every ImageButton gets a clear
            // native background and its image shows without an opaque fill.
            handler.PlatformView.BackgroundColor = UIKit.UIColor.Clear;
        });

        // ColorPicker
        builder.Services.AddSingleton<IColorPickerService, ColorPickerService>();

        return builder.Build();
    }
}
