// REST API server replacement, the program: serves the routes the AlveRen.GarveDor.Services.Api client calls on the address given with --urls (default http://127.0.0.1:5080).
ApiServer.ApiServerApp.Build(args).Run();
