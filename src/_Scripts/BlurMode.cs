/*
 * Serializable enumeration of two blur modes: GodRays is 0 and Radialblur is 1.
 */
using System;

[Serializable] public enum BlurMode {
    GodRays, 
    Radialblur, 
}
