/*
 * Configures the ASP.NET Core application. The constructor pushes configuration values into static
 * fields used by other layers. ConfigureServices registers controllers, Swagger with a Bearer
 * scheme, JWT authentication, JSON and CORS settings and health checks. Configure maps exceptions
 * to JSON responses and orders the middleware. The framework calls the constructor first, then
 * ConfigureServices, then Configure.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text.Json;
using Microsoft.OpenApi.Models;
using ELDETEC.Radar.API.Core.Services;
using ELDETEC.Radar.API.Model;
using Microsoft.AspNetCore.Diagnostics;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Cors.Infrastructure;
using Microsoft.IdentityModel.Tokens;

namespace ELDETEC.Radar.API
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
            // These static assignments are process-wide, and a key missing from configuration
            // leaves the field null.
            TokenService.Chave = configuration["Token:Chave"];
            WKBancoDados.BancoDados.Pasta = configuration["BaseDados:Pasta"];
            Connection.DominioCoreBase.URIBase = configuration["URIBase"];
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers();

            services.AddSwaggerGen(c =>
            {
                // Full type names as schema ids keep same-named models from different namespaces
                // apart in the document.
                c.CustomSchemaIds(type => type.ToString());
                c.SwaggerDoc("v1", new OpenApiInfo { Title = "ELDETEC.Radar.API", Version = "v1" });
                // Expects the XML documentation file named after this assembly to be in the
                // application base directory.
                c.IncludeXmlComments(Path.Combine(AppContext.BaseDirectory, $"{Assembly.GetExecutingAssembly().GetName().Name}.xml"));

                // The ApiKey type makes Swagger UI send the entered text as-is, so users type the
                // Bearer prefix themselves, as the description shows.
                c.AddSecurityDefinition("Bearer", new OpenApiSecurityScheme
                {
                    Description = "JWT Authorization header using the Bearer scheme. Example: \"Authorization: Bearer {token}\"",
                    Name = "Authorization",
                    In = ParameterLocation.Header,
                    Type = SecuritySchemeType.ApiKey,
                    Scheme = "Bearer"
                });

                // Applies that scheme to every operation in the document.
                c.AddSecurityRequirement(new OpenApiSecurityRequirement()
                {
                    {
                        new OpenApiSecurityScheme{
                            Reference = new OpenApiReference
                            {
                                Type = ReferenceType.SecurityScheme,
                                Id = "Bearer"
                            },
                            Scheme = "Bearer",
                            Name = "Bearer",
                            In = ParameterLocation.Header,

                        }, new List<string>()
                    }
                });
            });

            services.AddAuthentication(au =>
            {
                au.DefaultAuthenticateScheme = "Bearer";
                au.DefaultChallengeScheme = "Bearer";
            }
            ).AddJwtBearer(j =>
            {
                j.RequireHttpsMetadata = false;
                j.SaveToken = true;
                // This runs after the constructor, so TokenService.Chave already holds the
                // configured key when the validation parameters are built.
                j.TokenValidationParameters = TokenService.GetValidationParameters();
            });

            services.AddMvc().AddJsonOptions(options =>
            {
                // Null properties are left out of responses, and enums travel as their names.
                options.JsonSerializerOptions.DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull;
                options.JsonSerializerOptions.Converters.Add(new JsonStringEnumConverter());
            });

            services.AddCors(options =>
                options.AddPolicy("CORSPolicy", policy => policy
                .WithOrigins("*")
                .AllowAnyHeader()
                .AllowAnyMethod()));

            services.AddHealthChecks();
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
                app.UseDeveloperExceptionPage();


            // Handles unhandled exceptions. The middleware has already set status 500, so any
            // exception type not matched below leaves a 500 with an empty body.
            app.UseExceptionHandler(c => c.Run(async context =>
            {
                var exceptionHandlerPathFeature = context.Features.Get<IExceptionHandlerPathFeature>();
                var exceptionError = exceptionHandlerPathFeature.Error;
                // Separate options are needed because WriteAsJsonAsync does not use the MVC JSON
                // settings; the converter keeps enums such as Type written as names here too.
                var jsonOptions = new JsonSerializerOptions();
               
                jsonOptions.Converters.Add(new JsonStringEnumConverter());

                if (exceptionError is DadosHRException hrException)
                {
                    // The exception chooses its own status code, and the body carries the message,
                    // error code and link data for the client.
                    context.Response.StatusCode = (int)hrException.StatusCode;

                    await context.Response.WriteAsJsonAsync(new
                    {
                        message = hrException.Message,
                        errorCode = hrException.ErrorCode,
                        openLink = hrException.OpenLink,
                        link = hrException.Link,
                        type = hrException.Type
                    },jsonOptions);
                }
                else if(exceptionError is SecurityTokenExpiredException)
                {
                     // An expired token becomes a 401 with no body.
                     context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                }
            }));

            app.UseSwagger();

            app.UseSwaggerUI(c =>
            {
                c.SwaggerEndpoint("v1/swagger.json", $"ELDETEC.Radar.API v1");
            });

            // Routing comes before CORS, authentication and authorization so that they see the
            // selected endpoint and its attributes, such as Authorize and EnableCors.
            app.UseRouting();

            app.UseCors();

            app.UseAuthentication();

            app.UseAuthorization();

            app.UseEndpoints(endpoints =>
            {
                // Every controller endpoint gets the CORSPolicy defined in ConfigureServices.
                endpoints.MapControllers()
                .RequireCors("CORSPolicy");
            });

            // Health checks answer at /api/status; requests reach this only when no mapped
            // endpoint handled the path.
            app.UseHealthChecks(new Microsoft.AspNetCore.Http.PathString("/api/status"));
        }
    }
}
