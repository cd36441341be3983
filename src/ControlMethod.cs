/*
 * Names three input schemes, touch, mouse and keys, with the all-caps naming warning turned off
 * around them.
 */
#pragma warning disable SA1310
public enum ControlMethod
{
    TOUCH,
    MOUSE,
    KEYS
}
#pragma warning restore SA1310
