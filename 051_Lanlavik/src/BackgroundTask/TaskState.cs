/*
 * Two-valued run state for a background task: stopped or started.
 */
namespace Lanlavik.BackgroundTask
{
    public enum TaskState { Stopped, Started }
}
