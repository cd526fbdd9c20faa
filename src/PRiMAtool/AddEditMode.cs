/*
 * Two-value enumeration distinguishing an add mode from an edit mode.
 */
namespace PRiMAtool
{
    public enum AddEditMode
    {
        ADD_MODE,
        EDIT_MODE
    }
}
