/*
 * Describes a form's chrome: switches for the about, title, last-time, minimize and close parts,
 * plus title texts and size.
 */
namespace Quanerel.MSG.Assistant
{
    public interface IFormSet
    {
        bool IsEnableAbout { get; set; }

        bool IsEnableTitle { get; set; }

        bool IsEnableLastTime { get; set; }

        bool IsEnableMin { get; set; }

        bool IsEnableClose { get; set; }

        /// <summary>
        /// Read-only, unlike the other switches.
        /// </summary>
        bool IsMax { get; }

        string Title { get; set; }

        string LastTimeTitle { get; set; }

        int Width { get; set; }

        int Height { get; set; }
    }
}
