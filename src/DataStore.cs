/*
 * Saves and loads three small values as bytes in a storage container file, using the XNA storage
 * device selector. LoadData opens the selector for player one without waiting and returns a zero
 * array at once. The real result arrives later in GetStorageDeviceLoad, which keeps the chosen
 * device in selectedDevice, reads the file and passes the values to ColorBall.cApp. SaveData
 * writes straight to that kept device, so it writes nothing until a load has chosen one. The
 * static lv, tb and clv hold the last values given to SaveData, and GetStorageDeviceSave writes
 * those.
 */
using Microsoft.Xna.Framework.Storage;
using System;
using MmgGameApi.MmgBase;
using System.IO;
using System.Threading;
using Microsoft.Xna.Framework.GamerServices;

namespace ColorBallXna {
    public class DataStore {
        public static object stateObj = null;
        /// <summary>
        /// Assigned only in GetStorageDeviceLoad, even when null; while it is null SaveData returns
        /// without writing.
        /// </summary>
        public static StorageDevice selectedDevice;
        public static int[] loadData;
        public static int lv;
        public static bool tb;
        public static int clv;

        /// <summary>
        /// The values are stored in the static fields before any check, so they are kept even when
        /// no device exists. It blocks while the Guide is shown, polling every 250 ms, and swallows
        /// any exception, in which case nothing is saved.
        /// </summary>
        public static void SaveData( int lv, bool tb, int clv ) {
            DataStore.lv = lv;
            DataStore.tb = tb;
            DataStore.clv = clv;
            while ( Guide.IsVisible ) {
                Thread.Sleep( 250 );
            }
            if ( selectedDevice == null ) {
                return;
            }
            try {
                if ( selectedDevice.IsConnected ) {
                    DoSaveGame( selectedDevice, lv, tb, clv );
                }
            }
            catch ( Exception ) {
            }
        }

        /// <summary>
        /// Callback run when the selector closes. With no connected device, loadData becomes three
        /// zeros. loadData[0] is -1 only when the file is empty, because ReadByte returns -1 at end
        /// of stream; in that case the game is not told. For example, stored bytes 5, 1, 7 become
        /// {5, 1, 7} and go to ProcessSavedLevel.
        /// </summary>
        protected static void GetStorageDeviceLoad( IAsyncResult result ) {
            StorageDevice device = StorageDevice.EndShowSelector( result );
            selectedDevice = device;
            if ( device != null && device.IsConnected ) {
                loadData = DoLoadGame( device );
            }
            else {
                loadData = new int[ 3 ];
            }
            if ( loadData[ 0 ] != -1 ) {
                ColorBall.cApp.ProcessSavedLevel( loadData );
                ColorBall.cApp.storageLoadComplete.Fire();
            }
        }

        /// <summary>
        /// Writes whatever lv, tb and clv last held, and fires storageSaveComplete even when
        /// nothing was saved.
        /// </summary>
        protected static void GetStorageDeviceSave( IAsyncResult result ) {
            StorageDevice device = StorageDevice.EndShowSelector( result );
            if ( device != null && device.IsConnected ) {
                DoSaveGame( device, lv, tb, clv );
            }
            else {
                MmgDebug.wr( "GetStorageDeviceSave nothing saved!" );
            }
            ColorBall.cApp.storageSaveComplete.Fire();
        }

        /// <summary>
        /// Always returns three zeros at once; the loaded values come later through the callback.
        /// Only a signed-in, non-guest player one opens the selector. If the first call throws, it
        /// waits for the Guide and tries once more, and a second failure is not caught.
        /// </summary>
        public static int[] LoadData() {
            if ( ColorBall.cApp.playerOneGamer != null && !ColorBall.cApp.playerOneGamer.IsGuest ) {
                while ( Guide.IsVisible ) {
                    Thread.Sleep( 250 );
                }
                try {
                    AsyncCallback callback = new AsyncCallback(GetStorageDeviceLoad);

                    stateObj = "Get Device for Player One";
                    StorageDevice.BeginShowSelector( ColorBall.cApp.playerOneIdx, callback, stateObj );
                }
                catch ( Exception ) {
                    // We'll probably get here after the host plays a CD! Cause they can't show the device selector over what you are playing with.
                    while ( Guide.IsVisible ) {
                        Thread.Sleep( 250 );
                    }
                    AsyncCallback callback = new AsyncCallback(GetStorageDeviceLoad);

                    stateObj = "Get Device for Player One";
                    StorageDevice.BeginShowSelector( ColorBall.cApp.playerOneIdx, callback, stateObj );
                }
                return new int[ 3 ];
            }
            else {
                return new int[ 3 ];
            }
        }

        /// <summary>
        /// Blocks on WaitOne until the container opens. A missing file or a GamerPrivilegeException
        /// gives three zeros, and other exceptions pass to the caller. The byte order matches
        /// DoSaveGame.
        /// </summary>
        private static int[] DoLoadGame( StorageDevice device ) {
            try {
                // Open a storage container.
                IAsyncResult result =
                    device.BeginOpenContainer( "com.elririx.ColorBall", null, null );

                // Wait for the WaitHandle to become signaled.
                result.AsyncWaitHandle.WaitOne();

                using StorageContainer container = device.EndOpenContainer( result );

                // Close the wait handle.
                result.AsyncWaitHandle.Close();

                string filename = "ColorBall.sav";

                // Check to see whether the save exists.
                if ( !container.FileExists( filename ) ) {
                    // If not, dispose of the container and return
                    container.Dispose();
                    return new int[ 3 ];
                }

                // Open the file.
                using Stream stream = container.OpenFile( filename, FileMode.Open );

                int savedLevel = stream.ReadByte();
                int tripleBall = stream.ReadByte();
                int currentLevel = stream.ReadByte();

                stream.Close();

                // Dispose the container.
                container.Dispose();
                return new int[] { savedLevel, tripleBall, currentLevel };
            }
            catch ( GamerPrivilegeException ) {
                return new int[ 3 ];
            }
        }

        /// <summary>
        /// Replaces any existing file. Casting to byte keeps only the low 8 bits, so a level of 300
        /// is stored as 44. The flag is stored as 1 or 0.
        /// </summary>
        private static void DoSaveGame( StorageDevice device, int lv, bool tb, int clv ) {
            // Open a storage container.
            IAsyncResult result =
                device.BeginOpenContainer( "com.elririx.ColorBall", null, null );

            // Wait for the WaitHandle to become signaled.
            result.AsyncWaitHandle.WaitOne();

            using StorageContainer container = device.EndOpenContainer( result );

            // Close the wait handle.
            result.AsyncWaitHandle.Close();

            string filename = "ColorBall.sav";

            // Check to see whether the save exists.
            if ( container.FileExists( filename ) ) {
                // Delete it so that we can create one fresh.
                container.DeleteFile( filename );
            }

            // Create the file.
            using Stream stream = container.CreateFile( filename );

            stream.WriteByte( (byte) lv );
            if ( tb ) {
                stream.WriteByte( 1 );
            }
            else {
                stream.WriteByte( 0 );
            }
            stream.WriteByte( (byte) clv );

            // Close the file.
            stream.Close();

            // Dispose the container.
            container.Dispose();
        }

        public DataStore( ) {
        }
    }
}
