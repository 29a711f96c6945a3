/*
 * xUnit checks of JsonService covering plain and dynamic round trips, interface mapping, exception
 * wrapping, and the attribute-driven rename, ignore and write-only rules. Box holds one property
 * for each case, including an interface-typed property and a self reference for the cycle failure.
 * xUnit creates a new class instance for each test, so every test gets its own service and
 * mappings do not carry over between tests.
 */
using CYDAVIK.JsonServices.V1.Attributes;
using CYDAVIK.JsonServices.V1.Enum;
using CYDAVIK.JsonServices.V1.Exceptions;
using CYDAVIK.JsonServices.V1.Interfaces;
using Xunit;

namespace CYDAVIK.JsonServices.V1.Tests
{
    public class JsonServiceTests
    {
        public interface IShape
        {
            int Size { get; set; }
        }

        public class Shape : IShape
        {
            public int Size { get; set; }
        }

        /// <summary>
        /// It sets only the IgnoreDeserialize flag, showing that the resolver honours a custom
        /// JsonAttribute subclass.
        /// </summary>
        public class ReadOnlyAttribute : JsonAttribute
        {
            public override JsonAttributeBehaviourType BehaviourType => JsonAttributeBehaviourType.IgnoreDeserialize;
        }

        public class Box
        {
            [JsonProperty("first_name")]
            public string Name { get; set; }
            [JsonIgnore]
            public string Secret { get; set; }
            [ReadOnly]
            public string Note { get; set; }
            public IShape Shape { get; set; }
            public Box Self { get; set; }
        }

        private readonly IJsonService _service = new JsonService();

        [Fact]
        public void SerializeWritesTheObject() => Assert.Equal("{\"Size\":2}", _service.Serialize(new Shape { Size = 2 }));

        [Fact]
        public void DeserializeFillsTheType() => Assert.Equal(2, _service.Deserialize<Shape>("{\"Size\":2}").Size);

        [Fact]
        public void DeserializeToDynamicObjectReadsIt()
        {
            var value = _service.Deserialize("{\"Size\":2}");
            Assert.Equal(2, value.GetValue<int>("Size"));
            // A key that is absent from the JSON reads as the type's default, zero here, and does
            // not throw.
            Assert.Equal(0, value.GetValue<int>("Missing"));
            Assert.Equal(2, value.ToObject<Shape>().Size);
        }

        [Fact]
        public void FromObjectGivesTheJsonForm() => Assert.Equal(2, _service.FromObject(new Shape { Size = 2 }).GetValue<int>("Size"));

        [Fact]
        public void MappedInterfaceIsCreatedAsTheConcreteType()
        {
            // Serializing first makes the resolver build Box's contract before the mapping exists,
            // so the next lines check that the mapping still takes effect afterwards.
            _service.Serialize(new Box());
            _service.MapInteropType<IShape, Shape>();
            Assert.Equal(2, _service.Deserialize<Box>("{\"Shape\":{\"Size\":2}}").Shape.Size);
            // The dynamic object converts through the service's serializer, so it sees the mapping
            // too.
            Assert.IsType<Shape>(_service.Deserialize("{}").ToObject<IShape>());
        }

        [Fact]
        public void FailuresThrowTheProjectExceptions()
        {
            Assert.NotNull(Assert.Throws<JsonDeserializationException>(() => _service.Deserialize("not json")).InnerException);
            var box = new Box();
            box.Self = box;
            // A box that holds itself forms a reference loop, which Json.NET rejects by default,
            // so this exercises the serialization wrapper.
            Assert.NotNull(Assert.Throws<JsonSerializationException>(() => _service.Serialize(box)).InnerException);
        }

        [Fact]
        public void JsonPropertyRenamesAndJsonIgnoreLeavesOut()
        {
            var json = _service.Serialize(new Box { Name = "a", Secret = "s" });
            Assert.Contains("\"first_name\":\"a\"", json);
            Assert.DoesNotContain("Secret", json);
            var box = _service.Deserialize<Box>("{\"first_name\":\"a\",\"Secret\":\"s\"}");
            Assert.Equal("a", box.Name);
            // Secret stays null because the ignore applies when reading as well.
            Assert.Null(box.Secret);
        }

        [Fact]
        public void IgnoreDeserializeAloneStillWrites()
        {
            Assert.Contains("\"Note\":\"n\"", _service.Serialize(new Box { Note = "n" }));
            // Note is written but never read back, because only IgnoreDeserialize is set.
            Assert.Null(_service.Deserialize<Box>("{\"Note\":\"n\"}").Note);
        }
    }
}
