/*
 * Attribute that carries a JSON name and reports the Naming flag.
 */
using CYDAVIK.JsonServices.V1.Enum;

namespace CYDAVIK.JsonServices.V1.Attributes
{
    /// <summary>
    /// It has no AttributeUsage, so it can be applied to any kind of target.
    /// </summary>
    public class JsonProperty : JsonAttribute
    {
        public override JsonAttributeBehaviourType BehaviourType => JsonAttributeBehaviourType.Naming;
        public string Name { get; set; }

        public JsonProperty(string name)
        {
            Name = name;
        }
    }
}
