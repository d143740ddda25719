/*
 * Drives SlapAcquisitionComponent through the DUMMYDEVICE driver, reaching its non-public members
 * by reflection to start enrollment without a window. Device and component callbacks fill lists
 * and set two ManualResetEvents; the test thread waits on these with 10-second limits and reads
 * the shared results afterwards. Binding a device must come before StartEnrollment, which
 * registers the handlers, hooks the terminated event and calls StartEnrollLive.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using MultiFingerAcquisition;
using Xunit;

namespace MultiFingerAcquisition.Tests
{
    public class SlapAcquisitionComponentTests
    {
        /// <summary>
        /// Flags for the component's non-public instance members reached below.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        readonly SlapAcquisitionComponent component = new SlapAcquisitionComponent();
        /// <summary>
        /// captureStarted is set by the acquisition event once capture begins, and terminated by
        /// OnTerminated; both start unsignalled.
        /// </summary>
        readonly ManualResetEvent captureStarted = new ManualResetEvent(false), terminated = new ManualResetEvent(false);
        readonly List<int> progress = new List<int>();
        readonly List<FingerPosition> shownFingers = new List<FingerPosition>();
        /// <summary>
        /// Written by OnTerminated on the callback's thread; tests read it only after terminated
        /// has been signalled.
        /// </summary>
        bool success;

        /// <summary>
        /// Its signature matches the handler type of m_EnrollementTerminated, because the handler
        /// delegate is created from this method by name.
        /// </summary>
        void OnTerminated(bool ok) { success = ok; terminated.Set(); }

        // RunEnrollment without its window: the device handlers the window would register, the
        // component's terminated event, then the component's own start from the window's shown event.
        void StartEnrollment()
        {
            // The non-public SlapEnrollmentDevice property yields the device of the bound driver,
            // so a device must be bound first.
            var device = (ISlapAcquisitionDevice)typeof(SlapAcquisitionComponent).GetProperty("SlapEnrollmentDevice", Private).GetValue(component);
            device.RegisterImageEvent((images, count) => shownFingers.Add(images[0].FingerId));
            device.RegisterEnrollmentEvent(p => progress.Add(p));
            device.RegisterAcquisitionEvent(e => { if (e.CaptureStarted) captureStarted.Set(); });
            var terminatedEvent = typeof(SlapAcquisitionComponent).GetEvent("m_EnrollementTerminated", Private);
            // GetAddMethod(true) returns the non-public add accessor, and the delegate is bound to
            // this test instance's OnTerminated.
            terminatedEvent.GetAddMethod(true).Invoke(component, new object[] { Delegate.CreateDelegate(terminatedEvent.EventHandlerType, this, "OnTerminated") });
            typeof(SlapAcquisitionComponent).GetMethod("StartEnrollLive", Private).Invoke(component, null);
        }

        [Fact]
        public void ListsTheComponentsWhoseDriverIsPresent()
        {
            // Only the dummy driver is found, so the result must be exactly that one type.
            Assert.Equal(new[] { DeviceType.DUMMYDEVICE }, component.CheckAvailableComponents());
        }

        [Fact]
        public void BindsThePresentDriverAndRefusesOthers()
        {
            component.BindEnrollmentDevice(DeviceType.DUMMYDEVICE);
            // An absent driver (MORPHOKIT) fails with IED_ERR_INTERNAL, while NO_DEVICE fails as
            // an invalid device identifier.
            Assert.Equal(ErrorCodes.IED_ERR_INTERNAL, Assert.Throws<IEDException>(() => component.BindEnrollmentDevice(DeviceType.MORPHOKIT)).ErrorCode);
            Assert.Equal(ErrorCodes.IED_ERR_INVALID_DEVICE_IDENTIFIER, Assert.Throws<IEDException>(() => component.BindEnrollmentDevice(DeviceType.NO_DEVICE)).ErrorCode);
        }

        [Fact]
        public void EnrollsThroughTheComponent()
        {
            // With no device bound, SetGUIParameter throws InvalidCastException.
            Assert.Throws<InvalidCastException>(() => component.SetGUIParameter("ShowLive", "true"));
            component.BindEnrollmentDevice(DeviceType.DUMMYDEVICE);
            component.SetConnectionParameter("Port", "USB");

            StartEnrollment();
            Assert.True(terminated.WaitOne(10000));
            var first = component.SlapEnrollmentResult;
            // One image event per finger, each drawn into its own slot.
            Assert.Equal(new List<FingerPosition> { FingerPosition.RIGHT_INDEX, FingerPosition.RIGHT_MIDDLE, FingerPosition.RIGHT_RING, FingerPosition.RIGHT_LITTLE }, shownFingers);
            // Reset so the next wait sees only the second enrollment's termination.
            terminated.Reset();
            typeof(SlapAcquisitionComponent).GetMethod("StartEnrollLive", Private).Invoke(component, null);
            Assert.True(terminated.WaitOne(10000));

            Assert.True(success);
            // The two runs must give different contents in the first finger template.
            Assert.NotEqual(first.FingerTemplate[0].Buffer, component.SlapEnrollmentResult.FingerTemplate[0].Buffer);
            Assert.NotEmpty(progress);
        }

        [Fact]
        public void CancelEndsTheEnrollmentWithTheCancelMessage()
        {
            component.BindEnrollmentDevice(DeviceType.DUMMYDEVICE);
            StartEnrollment();
            // Waits until capture has started, so the cancel arrives during an acquisition and not
            // before one.
            Assert.True(captureStarted.WaitOne(10000));
            component.CancelAcquisition();
            Assert.True(terminated.WaitOne(10000));

            Assert.False(success);
            // The cancel's exception is kept in the non-public m_IED_exception field rather than
            // thrown to the caller.
            var error = (IEDException)typeof(SlapAcquisitionComponent).GetField("m_IED_exception", Private).GetValue(component);
            Assert.Equal(ErrorCodes.IED_ERR_CANCEL_ACQUISITION, error.ErrorCode);
            Assert.Equal("Operation cancelled", error.Message);
            Assert.Null(component.SlapEnrollmentResult);
        }
    }
}
