/*
 * Adapts native image callbacks to a managed ImageEvent delegate. OnImageEvent converts the byte
 * vector into an array and forwards it, along with the image parameters, to CallbackAction, but
 * only when the buffer length equals width times height.
 */
namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

//
// This file defines a C++ callback to C# direct director implementation
// with marshalling from std::vector to byte[]. 
//

[GuidAttribute("9804B949-CAF2-4FC9-952D-12F15FF584F1")]
public class ImageEventHandler
  : Ralsalio.ValsaRen.Maci.IImageEventHandler
{
  /// <summary>
  /// Delegate called for each accepted image; with the parameterless constructor it must be set
  /// before images arrive.
  /// </summary>
  public ImageEvent CallbackAction { get; set; }

  public ImageEventHandler()
  {
  }

  public ImageEventHandler(ImageEvent action)
  {
    this.CallbackAction = action;
  }

  public override void OnImageEvent(ByteVector vecbuffer,
                               int width,
                               int horizontal_resolution,
                               int height,
                               int vertical_resolution,
                               ImageCompressionAlgorithm compression_algorithm,
                               int bits_per_pixel)
  {
    // Any exception from the conversion or the delegate, including a null CallbackAction, is
    // caught here and does not propagate out of OnImageEvent.
    try 
    {
      // The buffer must hold exactly one byte per pixel: 640 by 480 needs Count 307200, and any
      // other length is dropped without calling the delegate.
      if (width * height == vecbuffer.Count)
      {
        byte[] nextImage = Ralsalio.ValsaRen.Maci.VectorTools.ToArray(vecbuffer);
        this.CallbackAction(nextImage, width, horizontal_resolution, height, vertical_resolution, compression_algorithm, bits_per_pixel);
      }
    }
    catch (Exception ex)
    {
      string errorMsg = ex.Message;
    }
  }
}
}
