namespace Mediator
{
    using Microsoft.Extensions.DependencyInjection;

    [System.CodeDom.Compiler.GeneratedCode("Mediator.SourceGenerator", "2.1.0.0")]
    public sealed class MediatorOptions
    {
        /// <summary>
        /// Gets or sets the C# namespace to write the mediator types.
        /// Defaults to generation into the global namespace.
        /// </summary>
        public string Namespace { get; set; } = string.Empty;

        /// <summary>
        /// Gets or sets the lifetime of <see cref="global::Mediator.IMediator"/> and any scoped
        /// registered type like <see cref="IPublisher"/>, <see cref="ISender"/> and "handlers.
        /// </summary>
        public ServiceLifetime ServiceLifetime { get; set; } = ServiceLifetime.Singleton;
    }
}
