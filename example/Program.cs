/*
 * Simulates one frame of an augmented-reality loop and prints what the viewer receives.
 * ExampleCoordinator keeps the subscribed callbacks in two delegate fields and calls them from
 * Update. Program subscribes its handlers, pushes one frame and two markers, aligns the camera,
 * then unsubscribes and pushes again to show that nothing is printed.
 */
using System;
using System.Collections;
using System.Drawing.Imaging;
using ARSS.Components;

/// <summary>
/// Stands in for the ARToolKit side that a caller provides: keeps the subscribed handlers and hands them a frame and its markers
/// </summary>
class ExampleCoordinator : Coordinator
{
    /// <summary>
    /// Each field is null while no handler is subscribed, which is why Update uses ?.Invoke.
    /// </summary>
    private CameraUpdateHandler cameraUpdate;
    private ARUpdateHandler arUpdate;

    public override void SubscribeCameraUpdateHandler(CameraUpdateHandler handler)
    {
        // Subscribing the same handler twice adds it twice, so it would run twice per update.
        cameraUpdate += handler;
    }

    public override void SubscribeARUpdateHandler(ARUpdateHandler handler)
    {
        arUpdate += handler;
    }

    public override void UnSubscribeCameraUpdateHandler(CameraUpdateHandler handler)
    {
        // Removing a handler that was never added leaves the field unchanged.
        cameraUpdate -= handler;
    }

    public override void UnSubscribeARUpdateHandler(ARUpdateHandler handler)
    {
        arUpdate -= handler;
    }

    public override void AlignCamera(double[] matrix)
    {
        // Reads elements 12 to 14 of the 16-value matrix, the same ones the viewer prints as a
        // marker's position.
        Console.WriteLine("camera aligned to ({0}, {1}, {2})", matrix[12], matrix[13], matrix[14]);
    }

    /// <summary>
    /// Hands a camera frame and the markers detected in it to the subscribed handlers
    /// </summary>
    public void Update(byte[] buffer, ArrayList markers)
    {
        // Camera handlers always run before marker handlers for the same frame.
        cameraUpdate?.Invoke(buffer);
        arUpdate?.Invoke(markers);
    }
}

/// <summary>
/// The viewer: subscribes to the coordinator and prints what it receives
/// </summary>
static class Program
{
    static void Main()
    {
        var info = new CamVideoInfo { Width = 4, Height = 3, Bits = 32, Stride = 16, VideoPixelFormat = PixelFormat.Format32bppArgb };
        var markers = new ArrayList
        {
            new ARMarker { ID = 0, TransMatrix = new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 10, 20, 300, 1 } },
            new ARMarker { ID = 1, TransMatrix = new double[] { 0, 1, 0, 0, -1, 0, 0, 0, 0, 0, 1, 0, -5, 15, 250, 1 } }
        };
        // 16 bytes per row × 3 rows = 48 bytes; 16 is 4 pixels × 4 bytes at 32 bits.
        var frame = new byte[info.Stride * info.Height];
        var coordinator = new ExampleCoordinator();
        Coordinator.CameraUpdateHandler onCamera = buffer =>
            Console.WriteLine("frame {0}x{1}, {2} bits, {3}: {4} bytes", info.Width, info.Height, info.Bits, info.VideoPixelFormat, buffer.Length);
        Coordinator.ARUpdateHandler onMarkers = found =>
        {
            foreach (ARMarker marker in found)
            {
                double[] m = marker.TransMatrix;
                Console.WriteLine("marker {0} at ({1}, {2}, {3})", marker.ID, m[12], m[13], m[14]);
            }
        };

        coordinator.SubscribeCameraUpdateHandler(onCamera);
        coordinator.SubscribeARUpdateHandler(onMarkers);
        coordinator.Update(frame, markers);
        // Marker 0's elements 12 to 14 are 10, 20 and 300, so this prints (10, 20, 300).
        coordinator.AlignCamera(((ARMarker)markers[0]).TransMatrix);

        coordinator.UnSubscribeCameraUpdateHandler(onCamera);
        coordinator.UnSubscribeARUpdateHandler(onMarkers);
        // Both fields are null again, so neither handler runs.
        coordinator.Update(frame, markers);
        Console.WriteLine("unsubscribed: the last update printed nothing");
    }
}
