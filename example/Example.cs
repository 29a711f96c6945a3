/*
 * Serializes a dictionary to JSON, then reads that text back both as a typed dictionary and as a
 * dynamic object.
 */
#:project ../src/CYDAVIK.JsonServices.V1.csproj
using CYDAVIK.JsonServices.V1;
using System;
using System.Collections.Generic;

var service = new JsonService();
var json = service.Serialize(new Dictionary<string, int> { ["answer"] = 42 });
Console.WriteLine(json);
Console.WriteLine(service.Deserialize<Dictionary<string, int>>(json)["answer"]);
Console.WriteLine(service.Deserialize(json).GetValue<int>("answer"));
