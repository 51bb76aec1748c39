/*
 * Converts tutorial progress, unit enums and per-user key/value settings to and from the protobuf
 * wire format by hand, with one static Write and one static Read for each type, overloaded on the
 * parameter type. Each message reader loops over field headers until the reader returns zero or
 * less. It creates the instance lazily when the first field arrives, and creates an empty one at
 * the end when none arrived, so a zero-length message still yields a non-null object. List fields
 * are read by a do/while that keeps consuming records while the next header has the same field
 * number, with the element's Read run inside a StartSubItem/EndSubItem pair. The writers shown
 * skip null strings and unset optional numbers, and append any unknown fields the readers kept as
 * extension data. GetKeyImpl maps a type to its key in the knownTypes table.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using net.velmevel.proto;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Builds a TutorialInfo, or fills the one passed in. A header equal to ListItemTag starts a
    /// run of lesson records; any other field number is kept as extension data rather than
    /// rejected.
    /// </summary>
    private static TutorialInfo Read(TutorialInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == ProtoBuf.Serializer.ListItemTag)
            {
                if (instance == null)
                {
                    TutorialInfo tutorialInfo = new TutorialInfo();
                    // Registers the new object with the reader right after construction, before
                    // any of its fields are read.
                    ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
                    instance = tutorialInfo;
                }
                List<TutorialLesson> lessons = instance.lessons;
                if (lessons == null)
                {
                    lessons = new List<TutorialLesson>();
                }
                // Lessons arrive as consecutive records with the same field number.
                // TryReadFieldHeader consumes the next header only when it matches, so three
                // lesson records in a row run the loop three times and leave the following header
                // for the outer while.
                int fieldNumber = source.FieldNumber;
                do
                {
                    List<TutorialLesson> obj = lessons;
                    // StartSubItem limits the nested Read to this record's length, and EndSubItem
                    // must follow so reading resumes after the record. Passing null makes
                    // Read(TutorialLesson) create a fresh lesson.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    TutorialLesson item = Read((TutorialLesson)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    obj.Add(item);
                } while (source.TryReadFieldHeader(fieldNumber));
                // Every header in this run was already consumed above, so the extension-data path
                // is skipped.
                continue;
            }
            if (instance == null)
            {
                TutorialInfo tutorialInfo = new TutorialInfo();
                ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
                instance = tutorialInfo;
            }
            // Unknown fields are copied into the instance instead of being dropped, so a writer
            // that appends extension data can emit them again.
            source.AppendExtensionData(instance);
        }
        // Reached only when the message had no fields at all.
        if (instance == null)
        {
            TutorialInfo tutorialInfo = new TutorialInfo();
            ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
            instance = tutorialInfo;
        }
        return instance;
    }
    /// <summary>
    /// Writes the lesson name as field 1 (length-delimited) and then the finish time as field 2
    /// (varint).
    /// </summary>
    private static void Write(TutorialLesson instance, ProtoBuf.ProtoWriter dest)
    {
        // Exact type check: an instance of a subclass throws rather than being written with the
        // base layout.
        if (instance.GetType() != typeof(TutorialLesson))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(TutorialLesson), instance.GetType());
        }
        // A null name writes no field, so on reading lessonName keeps whatever a new
        // TutorialLesson holds.
        object obj = instance.lessonName;
        if (obj == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString((string)obj, dest);
        }
        // The Specified flag decides, not the value. A lastFinishTime of 0 with the flag set still
        // writes field 2, and any value with the flag clear writes nothing.
        if (instance.lastFinishTimeSpecified)
        {
            long num = instance.lastFinishTime;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num, dest);
        }
        // Re-emits the fields kept as extension data, after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Inverse of Write(TutorialLesson). Field 1 fills lessonName, field 2 fills lastFinishTime,
    /// and anything else is kept as extension data.
    /// </summary>
    private static TutorialLesson Read(TutorialLesson instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    TutorialLesson tutorialInfo = new TutorialLesson();
                    ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
                    instance = tutorialInfo;
                }
                string text = source.ReadString();
                // A null from ReadString leaves the current name in place. If field 1 appears
                // twice, the last one read wins.
                if (text != null)
                {
                    instance.lessonName = text;
                }
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    TutorialLesson tutorialInfo = new TutorialLesson();
                    ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
                    instance = tutorialInfo;
                }
                long num2 = source.ReadInt64();
                instance.lastFinishTime = num2;
                // Setting the flag together with the value lets Write emit field 2 again. Reading
                // 1500, for example, gives lastFinishTime 1500 with lastFinishTimeSpecified true.
                instance.lastFinishTimeSpecified = true;
            }
            else
            {
                if (instance == null)
                {
                    TutorialLesson tutorialInfo = new TutorialLesson();
                    ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
                    instance = tutorialInfo;
                }
                source.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            TutorialLesson tutorialInfo = new TutorialLesson();
            ProtoBuf.ProtoReader.NoteObject(tutorialInfo, source);
            instance = tutorialInfo;
        }
        return instance;
    }

    //--------------------------------------------------Unit--------------------------------
    private static void Write(UnitEquipType instance, ProtoBuf.ProtoWriter dest)
    {
        // An enum value is written as field 1 holding a varint. The mapping is fixed and explicit,
        // for example UNITEQUIP_WEAPON is 1 and UNITEQUIP_END is 3, so renumbering the C# enum does not change the
        // wire.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (instance == UnitEquipType.UNITEQUIP_NONE)
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
        else if (instance == UnitEquipType.UNITEQUIP_WEAPON)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        }
        else if (instance == UnitEquipType.UNITEQUIP_ARMOR)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        }
        else if (instance == UnitEquipType.UNITEQUIP_END)
        {
            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        }
        else
        {
            // Reached for any value outside the four listed, such as an integer cast like
            // (UnitEquipType)7.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        }
    }

    private static UnitEquipType Read(UnitEquipType instance, ProtoBuf.ProtoReader source)
    {
        // The instance argument is not consulted; the result comes only from the varint read
        // below, and no field header is read here.
        UnitEquipType result = default(UnitEquipType);
        int num = source.ReadInt32();
        if (num == 0)
        {
            result = UnitEquipType.UNITEQUIP_NONE;
        }
        else if (num == 1)
        {
            result = UnitEquipType.UNITEQUIP_WEAPON;
        }
        else if (num == 2)
        {
            result = UnitEquipType.UNITEQUIP_ARMOR;
        }
        else if (num == 3)
        {
            result = UnitEquipType.UNITEQUIP_END;
        }
        else
        {
            // A negative number or one above 3 throws; there is no fallback to UNITEQUIP_NONE.
            source.ThrowEnumException(typeof(UnitEquipType), num);
        }
        return result;
    }

    private static void Write(UnitType instance, ProtoBuf.ProtoWriter dest)
    {
        // UNIT_NONE is 0, INFANTRY 1, CAVALRY 2, ARCHER 3 and UNIT_END 4. A new unit kind must be added to
        // both this method and Read(UnitType), with the same number.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (instance == UnitType.UNIT_NONE)
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
        else if (instance == UnitType.INFANTRY)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        }
        else if (instance == UnitType.CAVALRY)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        }
        else if (instance == UnitType.ARCHER)
        {
            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        }
        else if (instance == UnitType.UNIT_END)
        {
            ProtoBuf.ProtoWriter.WriteInt32(4, dest);
        }
        else
        {
            // Reached for any value outside the five listed.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        }
    }

    /// <summary>
    /// Inverse of Write(UnitType). For example, 3 from the wire gives ARCHER, and 5 throws.
    /// </summary>
    private static UnitType Read(UnitType instance, ProtoBuf.ProtoReader source)
    {
        UnitType result = default(UnitType);
        int num = source.ReadInt32();
        if (num == 0)
        {
            result = UnitType.UNIT_NONE;
        }
        else if (num == 1)
        {
            result = UnitType.INFANTRY;
        }
        else if (num == 2)
        {
            result = UnitType.CAVALRY;
        }
        else if (num == 3)
        {
            result = UnitType.ARCHER;
        }
        else if (num == 4)
        {
            result = UnitType.UNIT_END;
        }
        else
        {
            // An unknown unit number throws instead of falling back to the default value UNIT_NONE.
            source.ThrowEnumException(typeof(UnitType), num);
        }
        return result;
    }
    // user Settings
    private static void Write(UserDataBlob instance, ProtoBuf.ProtoWriter dest)
    {
        // UD_PLAYER is 0 and UD_COUNT is 1. Every other value throws, both here and in
        // Read(UserDataBlob).
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        if (instance == UserDataBlob.UD_PLAYER)
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
        else if (instance == UserDataBlob.UD_COUNT)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        }
        else
        {
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, instance);
        }
    }

    private static UserDataBlob Read(UserDataBlob instance, ProtoBuf.ProtoReader source)
    {
        UserDataBlob result = default(UserDataBlob);
        // Only 0 and 1 are accepted here.
        int num = source.ReadInt32();
        if (num == 0)
        {
            result = UserDataBlob.UD_PLAYER;
        }
        else if (num == 1)
        {
            result = UserDataBlob.UD_COUNT;
        }
        else
        {
            source.ThrowEnumException(typeof(UserDataBlob), num);
        }
        return result;
    }
    
    /// <summary>
    /// Each setting becomes its own field-1 length-delimited record, written one after another.
    /// This is the run shape that the do/while in Read(UserSettings) consumes. A null or empty list
    /// writes no records.
    /// </summary>
    private static void Write(UserSettings instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(UserSettings))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UserSettings), instance.GetType());
        }
        List<UserSetting> settings = instance.settings;
        if (settings != null)
        {
            List<UserSetting> enumerable = settings;
            foreach (UserSetting item in enumerable)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested Write so the record is framed
                // with its length ahead of its contents.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Same structure as Read(TutorialInfo). A ListItemTag header starts a run of UserSetting
    /// records, and other fields go to extension data.
    /// </summary>
    private static UserSettings Read(UserSettings instance, ProtoBuf.ProtoReader source)
    {
        int nums;
        while ((nums = source.ReadFieldHeader()) > 0)
        {
            if (nums == ProtoBuf.Serializer.ListItemTag)
            {
                if (instance == null)
                {
                    UserSettings userSettings = new UserSettings();
                    ProtoBuf.ProtoReader.NoteObject(userSettings, source);
                    instance = userSettings;
                }
                List<UserSetting> settings = instance.settings;
                if (settings == null)
                {
                    settings = new List<UserSetting>();
                }
                // For two settings written back to back, the first header enters here and
                // TryReadFieldHeader matches the second, so the loop reads both before returning
                // to the outer while.
                int unionx = source.FieldNumber;
                do
                {
                    List<UserSetting> obj = settings;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    UserSetting item = Read((UserSetting) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    obj.Add(item);
                }
                while (source.TryReadFieldHeader(unionx));
                continue;
            }
            if (instance == null)
            {
                UserSettings userSettings = new UserSettings();
                ProtoBuf.ProtoReader.NoteObject(userSettings, source);
                instance = userSettings;
            }
            // Keeps unrecognised fields so the Write(UserSettings) call to AppendExtensionData can
            // emit them again.
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            UserSettings userSettings = new UserSettings();
            ProtoBuf.ProtoReader.NoteObject(userSettings, source);
            instance = userSettings;
        }
        return instance;
    }

    /// <summary>
    /// Writes the key as field 1 and the value as field 2, each only when non-null, followed by any
    /// extension data.
    /// </summary>
    private static void Write(UserSetting instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(UserSetting))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(UserSetting), instance.GetType());
        }
        object obj = instance.key;
        if (obj == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString((string)obj, dest);
        }
        // The value is handled independently of the key. A setting with a key and a null value
        // yields only field 1, and the reader then leaves value unset.
        obj = instance.value;
        if (obj == null)
        {
        }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString((string)obj, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Inverse of Write(UserSetting). If a string field repeats within one message, the last
    /// non-null key or value read wins.
    /// </summary>
    private static UserSetting Read(UserSetting instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    UserSetting userSetting = new UserSetting();
                    ProtoBuf.ProtoReader.NoteObject(userSetting, source);
                    instance = userSetting;
                }
                string text = source.ReadString();
                if (text != null)
                {
                    instance.key = text;
                }
            }
            else if (num == 2)
            {
                if (instance == null)
                {
                    UserSetting userSetting = new UserSetting();
                    ProtoBuf.ProtoReader.NoteObject(userSetting, source);
                    instance = userSetting;
                }
                string text = source.ReadString();
                if (text != null)
                {
                    instance.value = text;
                }
            }
            else
            {
                if (instance == null)
                {
                    UserSetting userSetting = new UserSetting();
                    ProtoBuf.ProtoReader.NoteObject(userSetting, source);
                    instance = userSetting;
                }
                source.AppendExtensionData(instance);
            }
        }
        if (instance == null)
        {
            UserSetting userSetting = new UserSetting();
            ProtoBuf.ProtoReader.NoteObject(userSetting, source);
            instance = userSetting;
        }
        return instance;
    }

    /// <summary>
    /// Looks the type up in the static knownTypes table. The returned key is the number this model
    /// uses for that type.
    /// </summary>
    protected override int GetKeyImpl(Type t)
    {
        int num;
        if (EvnoRia.knownTypes.TryGetValue(t, out num))
        {
            return num;
        }
        // -1 marks a type that has no entry in knownTypes.
        return -1;
    }
}
