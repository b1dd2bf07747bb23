#pragma warning disable CS0162, CS0219
#nullable enable

using System.CodeDom.Compiler;
using Microsoft.Extensions.DependencyInjection;

namespace Mediator;

[GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
public sealed class MediatorOptionsAttribute : global::System.Attribute
{
    public string Namespace { get; set; } = "Mediator";
    public ServiceLifetime ServiceLifetime { get; set; } = ServiceLifetime.Singleton;
}

[GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
public sealed class MediatorOptions
{
    public string Namespace { get; set; } = "Mediator";
    public ServiceLifetime ServiceLifetime { get; set; } = ServiceLifetime.Singleton;
}
