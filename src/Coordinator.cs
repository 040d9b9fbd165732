using System;
using System.Collections;

namespace ARSS.Components
{
    /// <summary>
    /// Abstract class for communication between the underlying ARToolKit and viewer
    /// </summary>
    public abstract class Coordinator
    {
        /// <summary>
        /// Delegate for updating camera image to the viewer
        /// </summary>
        /// <param name="buffer">The image buffer in the format of BGRA</param>
        public delegate void CameraUpdateHandler(byte[] buffer);
        /// <summary>
        /// Delegate for updating state of detected markers to the viewer
        /// </summary>
        /// <param name="markers">ARMarker collectables</param>
        public delegate void ARUpdateHandler(ArrayList markers);
        /// <summary>
        /// Subscribe an eventhandler to update the image buffer
        /// </summary>
        /// <param name="handler">CameraUpdateHandler Eventhandler</param>
        public abstract void SubscribeCameraUpdateHandler(CameraUpdateHandler handler);
        /// <summary>
        /// Subscribe an eventhandler to receive detected marker information
        /// </summary>
        /// <param name="handler">ARUpdateHandler Eventhandler</param>
        public abstract void SubscribeARUpdateHandler(ARUpdateHandler handler);
        /// <summary>
        /// Unsubscribe an eventhandler
        /// </summary>
        /// <param name="handler">CameraUpdateHandler Eventhandler</param>
        public abstract void UnSubscribeCameraUpdateHandler(CameraUpdateHandler handler);
        /// <summary>
        /// Unsubscribe an eventhandler
        /// </summary>
        /// <param name="handler">ARUpdateHandler Eventhandler</param>
        public abstract void UnSubscribeARUpdateHandler(ARUpdateHandler handler);
        /// <summary>
        /// Aligning the ARToolKit camera to the external camera
        /// </summary>
        public abstract void AlignCamera(double[] matrix);
    }
}
