/*
 * Serializable enum naming two device kinds: Computer and iPhone.
 */
using System;

[Serializable]
public enum DevType {Computer, iPhone}
