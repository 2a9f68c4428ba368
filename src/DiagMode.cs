/*
 * Declares two serializable enums: diagnostic mode and a device kind.
 */
using System;

[Serializable]
public enum DiagMode {Player, Programmer}

[Serializable]
public enum DeviceType {Computer, iPhone}
