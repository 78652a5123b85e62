/*
 * Wraps a single string in a property named Text.
 */
namespace App.Garvedor.Domain
{
    public class ModelWeb
    {
        public string Text { get; set; }
    }
}
