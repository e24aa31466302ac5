/*
 * Represents one device setting as a numeric id plus an untyped value, and decides from the id
 * whether that value is read as text, an integer or a floating-point number. The constructor fixes
 * the id, the derived setting type and the format. After that only Value can change, and changing
 * it marks the setting dirty. Equals uses the format to compare values by content rather than by
 * object identity, so a setting holding a boxed int and one holding a string with the same digits
 * can still compare equal.
 */
using System;

namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Utility class that has informaton concerning a device setting
    /// with regards to the machine that it belongs
    /// ex: Climate Control, Ramp shape, Humidifier setting... 
    /// </summary>
    public class DeviceSetting : BaseDataContainer, IEquatable<DeviceSetting>
    {
        #region Public Properties

        public int ID
        {
            get
            {
                return id;
            }
        }

        public object Value
        {
            get
            {
                return (settingValue);
            }
            set
            {
                // Both sides are typed object, so this compares references: only the same
                // instance, or null against null, skips the update. A freshly boxed 5 replacing an
                // earlier boxed 5 still calls MarkDirty.
                if (settingValue == value)
                {
                    return;
                }
                settingValue = value;
                MarkDirty();
            }
        }

        /// <summary>
        /// Represents the type of the value member
        /// </summary>
        public ValueFormatTypes ValueFormatType
        {
            get
            {
                return (this.valueFormatType);
            }
        }

        /// <summary>
        /// Corresponds to the DeviceSettingType enum
        /// </summary>
        public DeviceSettingType Type
        {
            get
            {
                return type;
            }
        }

        #endregion

        #region Constructors

        public DeviceSetting(int id, object value)
        {
            this.id = id;
            this.settingValue = value;
            // The cast accepts any int, including ids with no named DeviceSettingType member; such
            // ids fall through both switches and get the Float format.
            type = (DeviceSettingType)id;
            switch (type)
            {
                // Handle the string setting values
                case DeviceSettingType.MaskReminderText:
                case DeviceSettingType.InstantMessageText:
                case DeviceSettingType.PatientID:
                    this.valueFormatType = ValueFormatTypes.String;
                    break;
                default:
                    // Check if the value is an integer
                    switch (type)
                    {
                        case DeviceSettingType.AutoOff:
                        case DeviceSettingType.AutoOffMaskAlert:
                        case DeviceSettingType.AutoOn:
                        case DeviceSettingType.AVAPS:
                        case DeviceSettingType.BreathRate:
                        case DeviceSettingType.RampShape:
                        case DeviceSettingType.RampTime:
                        case DeviceSettingType.Volume:
                        case DeviceSettingType.ComfortLock:
                        case DeviceSettingType.ComfortSetting:
                        case DeviceSettingType.MaskReminderPeriod:
                        case DeviceSettingType.AHISystemLeakDisplay:
                        case DeviceSettingType.ComfortType:
                        case DeviceSettingType.BackupBreathSetting:
                        case DeviceSettingType.HumidifierEnabled:
                        case DeviceSettingType.HumidifierSetting:
                        case DeviceSettingType.AltitudeCompensation:
                        case DeviceSettingType.ResistanceLock:
                        case DeviceSettingType.ResistanceSetting:
                        case DeviceSettingType.MaskAlert:
                        case DeviceSettingType.AllowOptionalScreenView:
                        case DeviceSettingType.ComfortFeatureEnabled:
                        case DeviceSettingType.ApneaAlarm:
                        case DeviceSettingType.DisconnectAlarm:
                        case DeviceSettingType.LowMinuteVentilationAlarm:
                        case DeviceSettingType.LowTidalVolumeAlarm:
                            this.valueFormatType = ValueFormatTypes.Integer;
                            break;

                        default:
                            // It must be a float value presently
                            this.valueFormatType = ValueFormatTypes.Float;
                            break;
                    }
                    break;
            }
            MarkDirty();
        }

        #endregion

        #region IEquatable Interface

        /// <summary>
        /// Compares this DeviceSetting to the argument DeviceSetting 
        /// and returns a value indicating whether they are the same
        /// </summary>
        /// <param name="other">the DeviceSetting to compare to</param>
        /// <returns>true if this DeviceSetting is equal to the 
        /// argument DeviceSetting, false otherwise</returns>
        public bool Equals(DeviceSetting other)
        {
            bool ret = false;
            // Id and type are checked first, and the && chain stops at the first mismatch, so
            // AreValuesEqual only runs once both settings share the same format.
            if (this.id == other.id &&
                this.type == other.type &&
                this.valueFormatType == other.valueFormatType &&
                AreValuesEqual(other.settingValue))
            {
                ret = true;
            }
            return (ret);
        }

        /// <summary>
        /// Compare values
        /// </summary>
        /// <param name="otherSettingValue">otherSettingValue</param>
        /// <returns>bool</returns>
        private bool AreValuesEqual(object otherSettingValue)
        {
            bool ret = false;
            switch (this.valueFormatType)
            {
                case ValueFormatTypes.Integer:
                    // Convert.ToInt32 accepts numbers, numeric strings and null (read as 0), so 5
                    // stored as an int and "5" stored as a string compare equal. A double is
                    // rounded to the nearest integer, so 2.6 and 3 both give 3.
                    ret = Convert.ToInt32(this.settingValue) == Convert.ToInt32(otherSettingValue);
                    break;

                case ValueFormatTypes.Float:
                    // Comparing as decimal lets a float and a double holding the same written
                    // number, such as 1.5f and 1.5, match. A value that cannot be converted throws
                    // rather than returning false.
                    ret = Convert.ToDecimal(this.settingValue) == Convert.ToDecimal(otherSettingValue);
                    break;

                case ValueFormatTypes.String:
                    // Text settings compare by their string form, and string == is ordinal and
                    // case-sensitive.
                    ret = Convert.ToString(this.settingValue) == Convert.ToString(otherSettingValue);
                    break;

                default:
                    ret = valueFormatType.Equals(otherSettingValue);
                    break;
            }

            return ret;
        }

        #endregion

        #region Private Members

        private int id;

        private object settingValue;

        private ValueFormatTypes valueFormatType;

        // Computed from the ID
        private DeviceSettingType type;

        #endregion

    }
}
