/*
 * Plays Windows alert sounds in two ways: Beep passes a BeepTypes value to the Win32 MessageBeep
 * function and turns a failed call into a Win32Exception carrying the last error code, while the
 * Play methods use the System.Media classes. The wave-file methods create a SoundPlayer for each
 * call, dispose it when the using block ends, and swallow every exception, so a missing or
 * unreadable file plays nothing and reports nothing. No state is kept between calls.
 */
using System.ComponentModel;
using System.Media;
using System.Runtime.InteropServices;

namespace Telmetec.Sounds
{
    public class cls_Sound
    {
        /// <summary>
        /// SetLastError = true makes the runtime save the thread's last Win32 error after the call,
        /// which is the value Marshal.GetLastWin32Error reads in Beep.
        /// </summary>
        [DllImport("User32.dll", SetLastError = true)]
        static extern bool MessageBeep(uint beepType);

        /// <summary>
        /// Each value is cast to uint for MessageBeep, so Simple (-1) is passed as 0xFFFFFFFF.
        /// </summary>
        public enum BeepTypes : int
        {
            //
            // Summary:
            //     Make a standard beep.
            Simple = -1,
            //
            // Summary:
            //     Ok
            Ok = 0,
            //
            // Summary:
            //     Makes the IconHand sound.
            IconHand = 0x10,
            //
            // Summary:
            //     Makes the IconQuestion sound.
            IconQuestion = 0x20,
            //
            // Summary:
            //     Makes the IconExclamation sound.
            IconExclamation = 0x30,
            //
            // Summary:
            //     Makes the IconAsterisk sound.
            IconAsterisk = 0x40
        }

        public static void Beep(BeepTypes type)
        {
            if (!MessageBeep((uint)type))
            {
                // Read straight after the failed call, before any other call that sets the last
                // error can replace it.
                int ret = Marshal.GetLastWin32Error();
                throw new Win32Exception(ret);
            }
        }

        public static void PlayAsterisk()
        {
            SystemSounds.Asterisk.Play();
        }
        public static void PlayBeep()
        {
            SystemSounds.Beep.Play();
        }
        public static void PlayExclamation()
        {
            SystemSounds.Exclamation.Play();
        }
        public static void PlayHand()
        {
            SystemSounds.Hand.Play();
        }
        public static void PlayQuestion()
        {
            SystemSounds.Question.Play();
        }
        
        public static void PlayStop()
        {
            try
            {
                using (SoundPlayer sp = new SoundPlayer())
                {
                    sp.Stop();
                }

            }
            catch (System.Exception)
            {
            }
        }
        public static void PlayWav(string sFile)
        {
            try
            {
                using (SoundPlayer sp = new SoundPlayer(sFile))
                {
                    // Loaded first: a missing file throws here, not on Mono's playing thread.
                    sp.Load();
                    // Play returns without waiting for the sound to finish, unlike PlaySync in
                    // PlaySyncWav.
                    sp.Play();
                }

            }
            catch (System.Exception)
            {
            }
        }
        public static void PlaySyncWav(string sFile)
        {
            try
            {
                using (SoundPlayer sp = new SoundPlayer(sFile))
                {
                    // PlaySync blocks the calling thread until the file has played.
                    sp.PlaySync();
                }
            }
            catch (System.Exception)
            {
            }
        }                        
    }
}
