// STAND-IN, not the real thing: the namespace of the camera maker's .NET wrapper for its SDK,
// which can't be had. AdjustZoom.cs and LiveAdjustments.cs name it in a using directive but use
// none of its types; they call USB_SDK.Dll through Form1's P/Invoke declarations instead.
namespace VC_INC_SDK_Lib
{
}
